// Stand-in for Android's runtime, for running the app off-device: the device itself (Device: launch, taps,
// back key, drawer, tabs, swipes, waiting, the screen as text) and the app's resources (ResourceTable).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content.Res;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Runtime
{
    public static class Device
    {
        // The UI thread: whoever holds this lock runs on it.
        public static readonly object UiThread = new object();
        public static Activity Current { get; private set; }
        internal static ResourceTable Resources;
        internal static int Process;
        static Activity recreating;

        // Starts the app (a fresh process: its own copy of the app's assembly and statics) at its launcher activity.
        public static Activity Launch(string appPath)
        {
            lock (UiThread)
            {
                Process++;
                var app = new AssemblyLoadContext("app" + Process).LoadFromAssemblyPath(Path.GetFullPath(appPath));
                Resources = new ResourceTable(app);
                var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                Start(launcher, null, null);
                return Current;
            }
        }

        static void Start(Type type, FragmentManager fragments, Android.OS.Bundle state)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            if (activity is FragmentActivity fragmentActivity && fragments != null)
                fragmentActivity.SupportFragmentManager = fragments;
            Current = activity;
            activity.Create(state);
            (activity as FragmentActivity)?.Created();
            // The menu passed in is discarded afterwards, so its items appear nowhere on the
            // screen, unlike Android, which shows them in the app bar.
            activity.OnCreateOptionsMenu(new Menu());
        }

        internal static void Recreate(Activity activity) => recreating = activity;

        // Runs a user's action on the UI thread, then a Recreate() that it asked for, as a device does.
        static void Run(Action action)
        {
            lock (UiThread)
            {
                if (Current.IsFinishing)
                    throw new InvalidOperationException("the app has closed");
                action();
                if (recreating != null)
                {
                    var old = recreating;
                    recreating = null;
                    // The new instance gets an empty Bundle and the old one's FragmentManager, and
                    // the old instance gets no OnSaveInstanceState or further callbacks, unlike
                    // Android, which saves its state and destroys it.
                    Start(old.GetType(), (old as FragmentActivity)?.SupportFragmentManager, new Android.OS.Bundle());
                }
            }
        }

        static IEnumerable<View> Shown(View view) => new[] { view }.Concat(view.Shown.SelectMany(Shown));

        static T Find<T>(Func<T, bool> match) where T : View =>
            Shown(Current.Content).OfType<T>().FirstOrDefault(match);

        public static void Tap(string id)
        {
            int number = Resources.ViewId(id);
            Run(() => (Find<View>(v => v.Id == number) ?? throw new InvalidOperationException($"no view #{id} on the screen")).PerformClick());
        }

        public static void Tab(string tag) =>
            Run(() => (Find<TabHost>(t => t.Tags.Contains(tag)) ?? throw new InvalidOperationException($"no tab {tag} on the screen")).Tap(tag));

        public static void Page(int page) =>
            Run(() => (Find<ViewPager>(p => true) ?? throw new InvalidOperationException("no slide show on the screen")).SetCurrentItem(page, true));

        public static void Drawer() =>
            Run(() => (Find<DrawerLayout>(d => true) ?? throw new InvalidOperationException("no drawer on the screen")).OpenDrawer(GravityCompat.Start));

        public static void Back() => Run(() => Current.OnBackPressed());

        // Lets time pass with the UI thread free, so that timers and RunOnUiThread actions run.
        public static void Wait(double seconds) => Thread.Sleep(TimeSpan.FromSeconds(seconds));

        // What the user sees: the activity, its locale and fragments, then a line for each visible view, indented by depth.
        public static string Screen()
        {
            lock (UiThread)
            {
                if (Current.IsFinishing)
                    return $"{Current.GetType().Name} finished: the app has closed\n";
                var text = new StringBuilder($"{Current.GetType().Name} ({Current.Resources.Configuration.Locale})");
                if (Current is FragmentActivity activity)
                    foreach (var fragment in activity.SupportFragmentManager.Fragments.Where(f => f.IsVisible))
                        text.Append($" {fragment.GetType().Name}[{fragment.Tag}]");
                text.AppendLine();
                Write(text, Current.Content, 0);
                return text.ToString();
            }
        }

        static void Write(StringBuilder text, View view, int depth)
        {
            text.Append(' ', 2 * depth).AppendLine(view.Describe());
            foreach (var child in view.Shown)
                Write(text, child, depth + 1);
        }
    }

    // The app's resources: the numbers of its Resource class (read by reflection) and the files of its Resources folder.
    internal class ResourceTable
    {
        readonly Type resource;
        readonly string folder;
        readonly Dictionary<string, string> colors = new Dictionary<string, string>();

        internal ResourceTable(Assembly app)
        {
            resource = app.GetTypes().Single(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            folder = Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
            // Only the default values folder is read, so colours in qualified folders such as
            // values-night or values-fr never apply, unlike Android, which picks them by the
            // current configuration.
            foreach (var file in Directory.GetFiles(Path.Combine(folder, "values"), "*.xml"))
                foreach (var entry in XDocument.Load(file).Root.Elements().Where(e => e.Name == "color" || e.Name == "drawable"))
                    colors[(string)entry.Attribute("name")] = entry.Value.Trim();
        }

        static IEnumerable<FieldInfo> Fields(Type type) => type?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? Enumerable.Empty<FieldInfo>();

        Type Kind(string kind) => resource.GetNestedType(char.ToUpperInvariant(kind[0]) + kind.Substring(1));

        internal int Number(string kind, string name) =>
            (int?)Fields(Kind(kind)).FirstOrDefault(f => f.Name == name)?.GetValue(null)
            ?? throw new Resources.NotFoundException($"no resource {kind}/{name}");

        internal string Name(int number, params string[] kinds) =>
            kinds.SelectMany(k => Fields(Kind(k))).FirstOrDefault(f => (int)f.GetValue(null) == number)?.Name
            ?? throw new Resources.NotFoundException($"no {string.Join(" or ", kinds)} resource 0x{number:x8}");

        // A view id by name: the app's Resource.Id, else Android.Resource.Id.
        internal int ViewId(string name) =>
            (int?)Fields(typeof(Android.Resource.Id)).FirstOrDefault(f => f.Name == name)?.GetValue(null) ?? Number("id", name);

        internal string ViewIdName(int number) =>
            Fields(typeof(Android.Resource.Id)).FirstOrDefault(f => (int)f.GetValue(null) == number)?.Name ?? Name(number, "id");

        // A reference in a resource file: @+id/x, @id/x, @android:id/x, @menu/x, @drawable/x...
        internal int Reference(string value)
        {
            var parts = value.TrimStart('@', '+').Split('/');
            if (parts[0] == "android:id")
                return (int)(Fields(typeof(Android.Resource.Id)).FirstOrDefault(f => f.Name.Equals(parts[1], StringComparison.OrdinalIgnoreCase))?.GetValue(null)
                    ?? throw new Resources.NotFoundException($"no resource {value}"));
            return Number(parts[0], parts[1]);
        }

        internal XElement Xml(string kind, int number) =>
            XDocument.Load(Path.Combine(folder, kind, Name(number, kind) + ".xml"), LoadOptions.SetLineInfo).Root;

        internal Android.Graphics.Color Color(int number)
        {
            var name = Name(number, "color", "drawable");
            if (!colors.TryGetValue(name, out var hex))
                throw new Resources.NotFoundException($"{name} is not a colour");
            uint argb = uint.Parse(hex.TrimStart('#'), NumberStyles.HexNumber);
            // Only #RRGGBB gets an opaque alpha; #RGB and #ARGB, which Android expands, are read
            // here as plain numbers, so #F00 gives 0x00000F00 rather than opaque red.
            return new Android.Graphics.Color((int)(hex.Length == 7 ? argb | 0xFF000000 : argb));
        }
    }
}
