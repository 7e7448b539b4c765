// Stand-in for Android namespaces that the app names only in using lines, for running the app off-device.
namespace Android.Preferences { internal static class Namespace { } }
namespace Android.Support.V4.Content.Res { internal static class Namespace { } }
namespace Android.Support.V4.Graphics { internal static class Namespace { } }
namespace Android.Support.V4.Graphics.Drawable { internal static class Namespace { } }
namespace Android.Text.Method { internal static class Namespace { } }
namespace Android.Views.Animations { internal static class Namespace { } }
namespace Android.Views.InputMethods { internal static class Namespace { } }
namespace Android.Webkit { internal static class Namespace { } }
