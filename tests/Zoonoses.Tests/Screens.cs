using System.Text.RegularExpressions;
using Android.Runtime;

namespace Zoonoses.Tests;

// Launches the app as the host does and reads what the user sees.
public abstract class Screens
{
    protected Screens() => Device.Launch(Path.Combine(AppContext.BaseDirectory, "Zoonoses.dll"));

    // The fragment shown in the activity, by class name.
    protected static string Page => Regex.Match(Device.Screen(), @"^\w+ \(\w+\) (\w+)\[").Groups[1].Value;

    /// <summary>
    /// The word in parentheses after the first word of the screen text; empty when the text doesn't
    /// match.
    /// </summary>
    protected static string Locale => Regex.Match(Device.Screen(), @"^\w+ \((\w+)\)").Groups[1].Value;

    protected static void Open(string drawerItem)
    {
        Device.Drawer();
        Device.Tap(drawerItem);
    }

    // Opens each page of an index and returns by its back icon, then leaves the index by its own back icon.
    protected static void Visit(string animal, string index, string indexBack, string home, params (string item, string page, string back)[] pages)
    {
        Open(animal);
        Assert.Equal(index, Page);
        foreach (var (item, page, back) in pages)
        {
            Device.Tap(item);
            Assert.Equal(page, Page);
            Device.Tap(back);
            // Each back must return to the index, or the next item would be tapped on the wrong
            // page.
            Assert.Equal(index, Page);
        }
        Device.Tap(indexBack);
        Assert.Equal(home, Page);
    }
}
