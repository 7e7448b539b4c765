// Stand-in for Android's Java.Lang and Java.Util types, for running the app off-device.
using System;

namespace Java.Lang
{
    public class Object : Android.Runtime.IJavaObject, IDisposable
    {
        public void Dispose()
        {
        }
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        readonly string language;

        public Locale(string language)
        {
            this.language = language;
        }

        public override string ToString() => language;
    }
}
