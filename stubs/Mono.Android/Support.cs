// Stand-in for Android's framework ids (Android.Resource) and the Android Support libraries (v4, v7, design),
// for running the app off-device: fragments and their back stack, the slide-show pager, the drawer and its menu.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Tabcontent = 0x01020011;
            public const int Tabs = 0x01020013;
            public const int Title = 0x01020016;
        }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public string Tag { get; internal set; }
        internal int ContainerId;
        internal Android.Views.View View;

        public Android.Content.Res.Resources Resources => Activity.Resources;

        public bool IsVisible => Activity != null && View?.Parent != null && View.Visibility == ViewStates.Visible;

        public virtual void OnAttach(Context context)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void OnDetach()
        {
        }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnDestroyView()
        {
        }

        internal void Attach(FragmentActivity activity, Bundle savedInstanceState)
        {
            Activity = activity;
            OnAttach(activity);
            OnCreate(savedInstanceState);
        }

        internal void Detach()
        {
            OnDetach();
            Activity = null;
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentManager SupportFragmentManager { get; internal set; }

        // A recreated activity (savedInstanceState not null) gets the fragments of the one before it.
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (SupportFragmentManager == null)
                SupportFragmentManager = new FragmentManager();
            SupportFragmentManager.Attach(this, savedInstanceState);
        }

        internal void Created() => SupportFragmentManager.ShowViews();
    }

    // Transactions take effect at once; the back stack keeps what each entry did, to undo it on a pop.
    public class FragmentManager : Java.Lang.Object
    {
        public interface IBackStackEntry
        {
            string Name { get; }
        }

        class Entry : IBackStackEntry
        {
            public string Name { get; internal set; }
            internal readonly List<(Fragment added, List<Fragment> removed)> Operations = new List<(Fragment, List<Fragment>)>();
        }

        FragmentActivity activity;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<Entry> backStack = new List<Entry>();

        public int BackStackEntryCount => backStack.Count;

        public IBackStackEntry GetBackStackEntryAt(int index) => backStack[index];

        public IList<Fragment> Fragments => added.ToList();

        public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.ContainerId == id);

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public void PopBackStack()
        {
            if (backStack.Count == 0)
                return;
            var entry = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            foreach (var (fragment, removed) in Enumerable.Reverse(entry.Operations))
            {
                Remove(fragment);
                fragment.Detach();
                foreach (var back in removed)
                    Show(back, back.ContainerId, back.Tag);
            }
        }

        internal void Attach(FragmentActivity activity, Bundle savedInstanceState)
        {
            this.activity = activity;
            foreach (var fragment in added.Concat(backStack.SelectMany(e => e.Operations.SelectMany(o => o.removed.Append(o.added)))).Distinct().ToList())
                if (fragment.Activity != null)
                {
                    DestroyView(fragment);
                    // The same fragment objects are reattached to the new activity, keeping their
                    // fields; Android instead builds new instances from saved state through the
                    // fragment's no-argument constructor.
                    fragment.Attach(activity, savedInstanceState);
                }
        }

        // After a recreated activity's OnCreate, the fragments it kept get their views in the new containers.
        internal void ShowViews()
        {
            foreach (var fragment in added.Where(f => f.View == null).ToList())
                Place(fragment);
        }

        internal void Execute(List<(int container, Fragment fragment, string tag, bool replace)> operations, string name, bool addToBackStack)
        {
            var entry = new Entry { Name = name };
            foreach (var (container, fragment, tag, replace) in operations)
            {
                Container(container, fragment);
                var removed = replace ? added.Where(f => f.ContainerId == container).ToList() : new List<Fragment>();
                foreach (var old in removed)
                {
                    Remove(old);
                    if (!addToBackStack)
                        old.Detach();
                }
                Show(fragment, container, tag);
                entry.Operations.Add((fragment, removed));
            }
            if (addToBackStack)
                backStack.Add(entry);
        }

        ViewGroup Container(int id, Fragment fragment) =>
            activity.FindViewById<ViewGroup>(id) ?? throw new ArgumentException(
                $"No view found for id 0x{id:x8} ({(Device.Resources.ViewIdName(id))}) for fragment {fragment.GetType().Name}");

        void Show(Fragment fragment, int container, string tag)
        {
            fragment.ContainerId = container;
            fragment.Tag = tag;
            if (fragment.Activity == null)
                fragment.Attach(activity, null);
            added.Add(fragment);
            Place(fragment);
        }

        void Place(Fragment fragment)
        {
            var container = Container(fragment.ContainerId, fragment);
            fragment.View = fragment.OnCreateView(new LayoutInflater(activity), container, null);
            if (fragment.View != null)
                container.AddView(fragment.View);
        }

        void Remove(Fragment fragment)
        {
            added.Remove(fragment);
            DestroyView(fragment);
        }

        static void DestroyView(Fragment fragment)
        {
            if (fragment.View == null)
                return;
            fragment.View.Parent?.RemoveView(fragment.View);
            fragment.View = null;
            fragment.OnDestroyView();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<(int, Fragment, string, bool)> operations = new List<(int, Fragment, string, bool)>();
        string name;
        bool addToBackStack;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add((containerViewId, fragment, tag, false));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add((containerViewId, fragment, tag, true));
            return this;
        }

        public FragmentTransaction AddToBackStack(string name)
        {
            this.name = name;
            addToBackStack = true;
            return this;
        }

        public int Commit()
        {
            // The operations run at once, inside Commit; on Android a commit is only scheduled and
            // runs later on the main thread, and PopBackStack is likewise deferred.
            manager.Execute(operations, name, addToBackStack);
            // Returns the back stack size minus one whether or not AddToBackStack was called, so
            // with an empty stack a plain commit gives -1 but after one entry it gives 0; Android
            // returns a negative number whenever the transaction was not added to the back stack.
            return manager.BackStackEntryCount - 1;
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) =>
            new Android.Graphics.Drawables.Drawable(Device.Resources.Name(id, "drawable", "mipmap"));

        public static int GetColor(Context context, int id) => Device.Resources.Color(id).ToArgb();
    }
}

namespace Android.Support.V4.View
{
    public static class GravityCompat
    {
        public const int Start = 8388611;
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);
    }

    // Shows the adapter's current page only; a swipe or SetCurrentItem moves to another and tells the listeners.
    public class ViewPager : ViewGroup
    {
        public interface IOnPageChangeListener
        {
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
            void OnPageScrollStateChanged(int state);
        }

        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        PagerAdapter adapter;
        Java.Lang.Object page;
        int current;

        public ViewPager(Context context) : base(context)
        {
        }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                current = 0;
                // Only page 0 is built; Android also builds the neighbouring pages within its
                // offscreen limit, one on each side by default, and calls StartUpdate,
                // SetPrimaryItem and FinishUpdate around it.
                page = adapter.Count > 0 ? adapter.InstantiateItem(this, 0) : null;
            }
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // The item is not clamped, so 5 on a three-page adapter reaches InstantiateItem as 5,
            // whereas Android clamps it to 0..Count-1; smoothScroll is ignored and listeners get
            // only OnPageSelected, never OnPageScrolled or OnPageScrollStateChanged.
            if (item == current)
                return;
            adapter.DestroyItem(this, current, page);
            page = adapter.InstantiateItem(this, item);
            current = item;
            foreach (var listener in listeners.ToList())
                listener.OnPageSelected(item);
        }

        internal override IEnumerable<Android.Views.View> Shown => base.Shown.Where(v => adapter.IsViewFromObject(v, page));
    }
}

namespace Android.Support.V4.Widget
{
    // The drawer: the child with layout_gravity start, seen only while open.
    public class DrawerLayout : ViewGroup
    {
        public interface IDrawerListener
        {
        }

        bool open;

        public DrawerLayout(Context context) : base(context)
        {
        }

        /// <summary>
        /// The listener is dropped, so it never hears of the drawer opening or closing, unlike
        /// Android.
        /// </summary>
        public void AddDrawerListener(IDrawerListener listener)
        {
        }

        internal void OpenDrawer(int gravity) => open = true;

        public void CloseDrawer(int gravity) => open = false;

        internal override IEnumerable<Android.Views.View> Shown => base.Shown.Where(v => open || v.Gravity != "start");
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// All arguments are ignored and SyncState does nothing, so no toggle icon appears and
        /// tapping the toolbar does not open the drawer as it does on Android.
        /// </summary>
        public ActionBarDrawerToggle(Android.App.Activity activity, DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
        }

        public Android.Support.V7.Graphics.Drawable.DrawerArrowDrawable DrawerArrowDrawable { get; } = new Android.Support.V7.Graphics.Drawable.DrawerArrowDrawable();

        public void SyncState()
        {
        }
    }
}

namespace Android.Support.V7.Graphics.Drawable
{
    public class DrawerArrowDrawable : Java.Lang.Object
    {
        public int Color { get; set; }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }
    }
}

namespace Android.Support.Design.Widget
{
    // The drawer's menu: an item for each <item> of its app:menu, a tap on one tells the listener.
    public class NavigationView : FrameLayout
    {
        public interface IOnNavigationItemSelectedListener
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }

        class Item : TextView, View.IOnClickListener
        {
            readonly NavigationView navigation;
            readonly IMenuItem item;

            internal Item(Context context, NavigationView navigation, MenuItem item) : base(context, item.Title)
            {
                this.navigation = navigation;
                this.item = item;
                Id = item.ItemId;
                SetOnClickListener(this);
            }

            public void OnClick(View v) => navigation.listener?.OnNavigationItemSelected(item);
        }

        IOnNavigationItemSelectedListener listener;

        public NavigationView(Context context) : base(context)
        {
        }

        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener l) => listener = l;

        internal override void Read(System.Xml.Linq.XElement element)
        {
            base.Read(element);
            var menu = new Menu();
            new MenuInflater(context).Inflate(Device.Resources.Reference((string)element.Attribute((System.Xml.Linq.XNamespace)"http://schemas.android.com/apk/res-auto" + "menu")), menu);
            foreach (var item in menu.Items)
                AddView(new Item(context, this, item));
        }
    }
}
