// Stand-in for Android's Android.Views types, for running the app off-device: views built from the layout
// files, found by id, tapped through their click listeners, and described as text for the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    /// <summary>
    /// Invisible is missing here, and Gone is 1, whereas Android's ViewStates has Visible 0,
    /// Invisible 4 and Gone 8.
    /// </summary>
    public enum ViewStates
    {
        Visible,
        Gone
    }

    public class View : Java.Lang.Object
    {
        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        protected readonly Context context;
        IOnClickListener listener;
        Android.Graphics.Color? background;
        internal ViewGroup Parent;
        internal string Gravity;
        protected string Label;

        public View(Context context)
        {
            this.context = context;
        }

        public int Id { get; set; }
        public ViewStates Visibility { get; set; }

        public View FindViewById(int id) => Id == id ? this : Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void SetOnClickListener(IOnClickListener l) => listener = l;

        public void SetBackgroundColor(Android.Graphics.Color color) => background = color;

        internal void PerformClick() => listener?.OnClick(this);

        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        // The children that the user sees.
        internal virtual IEnumerable<View> Shown => Children.Where(c => c.Visibility == ViewStates.Visible);

        // Reads the view's attributes from its element in a layout file.
        internal virtual void Read(XElement element)
        {
            string Attribute(string name) => (string)element.Attribute(android + name);
            if (Attribute("id") != null)
                Id = Device.Resources.Reference(Attribute("id"));
            Label = Attribute("text") ?? Attribute("contentDescription");
            Gravity = Attribute("layout_gravity");
        }

        static Type Public(Type type) => type.IsPublic || type.IsNestedPublic ? type : Public(type.BaseType);

        protected virtual string TextColor => "";

        protected virtual string Drawable => "";

        internal string Describe() =>
            Public(GetType()).Name + (Id != 0 ? " #" + Device.Resources.ViewIdName(Id) : "") + (Label != null ? $" \"{Label}\"" : "")
            + TextColor + (background != null ? " background=" + background : "") + Drawable;
    }

    public class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int WrapContent = -2;

            /// <summary>
            /// Width and height are dropped in this stub, unlike Android, which keeps them in the
            /// Width and Height fields.
            /// </summary>
            public LayoutParams(int width, int height)
            {
            }
        }

        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        /// <summary>
        /// There is no check for a child that already has a parent, whereas Android throws in that
        /// case.
        /// </summary>
        public void AddView(View child)
        {
            children.Add(child);
            child.Parent = this;
        }

        /// <summary>
        /// The params are ignored here; Android applies them to the child.
        /// </summary>
        public void AddView(View child, LayoutParams @params) => AddView(child);

        public void RemoveView(View view)
        {
            children.Remove(view);
            view.Parent = null;
        }

        internal override IEnumerable<View> Children => children;
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        // Builds the views of Resources/layout/<name>.xml; an unknown element, id or layout throws.
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            // This stub returns the inflated view even when it is attached, whereas Android
            // returns the root in that case.
            var view = Build(Device.Resources.Xml("layout", resource));
            if (attachToRoot)
                root.AddView(view);
            return view;
        }

        View Build(XElement element)
        {
            var name = element.Name.LocalName;
            var javaName = name.Contains('.') ? string.Join(".", name.Split('.').Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1))) : null;
            var type = new[] { javaName, "Android.Widget." + name, "Android.Views." + name }
                .Select(n => n == null ? null : typeof(View).Assembly.GetType(n)).FirstOrDefault(t => t != null && typeof(View).IsAssignableFrom(t))
                ?? throw new InvalidOperationException($"layout line {((System.Xml.IXmlLineInfo)element).LineNumber}: error inflating class {name}");
            var view = (View)Activator.CreateInstance(type, context);
            view.Read(element);
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }

    public interface IMenu
    {
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    internal class Menu : IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
    }

    internal class MenuItem : IMenuItem
    {
        public int ItemId { get; internal set; }
        internal string Title;
    }

    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context)
        {
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            // Only top-level item elements are read, and titles stay raw attribute text, unlike
            // Android, which also inflates groups and submenus and resolves string references.
            foreach (var item in Device.Resources.Xml("menu", menuRes).Elements("item"))
                ((Menu)menu).Items.Add(new MenuItem { ItemId = Device.Resources.Reference((string)item.Attribute(android + "id")), Title = (string)item.Attribute(android + "title") });
        }
    }
}
