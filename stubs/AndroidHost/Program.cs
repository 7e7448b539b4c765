// Stand-in for the device: launches the app's launcher activity through the Android stand-in, prints the
// screen, then takes one command a line from standard input and prints the screen after each.
using System;
using System.Globalization;
using System.IO;
using Android.Runtime;

const string help = "commands: tap ID, tab TAG, page N, drawer, back, wait S, quit";
Device.Launch(Path.Combine(AppContext.BaseDirectory, "Zoonoses.dll"));
Console.WriteLine(Device.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ', 2);
    var argument = words.Length > 1 ? words[1].Trim() : null;
    try
    {
        switch (words[0])
        {
            case "": continue;
            case "quit": return;
            case "tap": Device.Tap(argument); break;
            case "tab": Device.Tab(argument); break;
            case "page": Device.Page(int.Parse(argument)); break;
            case "drawer": Device.Drawer(); break;
            case "back": Device.Back(); break;
            case "wait": Device.Wait(double.Parse(argument, CultureInfo.InvariantCulture)); break;
            default: Console.WriteLine($"unknown command {words[0]}; {help}"); continue;
        }
        Console.WriteLine(Device.Screen());
    }
    catch (Exception e) when (e is not OutOfMemoryException)
    {
        Console.WriteLine($"{line}: {e.Message}");
    }
}
