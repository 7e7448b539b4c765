// Stand-in for Android's Android.App, Android.Content, Android.OS, Android.Util and Android.Graphics types,
// for running the app off-device.
using System;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        readonly int process = Device.Process;
        internal View Content;

        internal void Create(Android.OS.Bundle savedInstanceState) => OnCreate(savedInstanceState);

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        public void SetContentView(int layoutResID) => Content = new LayoutInflater(this).Inflate(layoutResID, null, false);

        public T FindViewById<T>(int id) where T : View => (T)Content?.FindViewById(id);

        public MenuInflater MenuInflater => new MenuInflater(this);

        public virtual bool OnCreateOptionsMenu(IMenu menu) => false;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void OnBackPressed()
        {
        }

        public bool IsFinishing { get; private set; }

        public void Finish() => IsFinishing = true;

        // As on a device, the new instance is made once the current tap or key handler has returned.
        public void Recreate() => Device.Recreate(this);

        public void RunOnUiThread(Action action)
        {
            // Runs the action at once on the calling thread under the lock, or drops it if the app
            // was launched again since; Android posts it to the UI thread's queue unless the
            // caller is already on that thread.
            lock (Device.UiThread)
            {
                if (process == Device.Process)
                    action();
            }
        }
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public Res.Resources Resources { get; } = new Res.Resources();

        /// <summary>
        /// Returns the activity itself, whereas Android returns the application's own context.
        /// </summary>
        public Context ApplicationContext => this;
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Configuration Configuration { get; private set; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics) => Configuration = config;

        public Android.Graphics.Color GetColor(int id) => Device.Resources.Color(id);

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    public class Configuration : Java.Lang.Object
    {
        internal Java.Util.Locale Locale = new Java.Util.Locale("en");

        public void SetLocale(Java.Util.Locale locale) => Locale = locale;
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public int ToArgb() => argb;

        public override string ToString() => "#" + argb.ToString("X8");
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal readonly string Name;

        internal Drawable(string name)
        {
            Name = name;
        }
    }
}
