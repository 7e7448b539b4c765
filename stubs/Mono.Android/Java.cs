// Stand-in for Android's Java.Lang and Java.Util types, for running the app off-device.
namespace Java.Lang
{
    public class Object
    {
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
