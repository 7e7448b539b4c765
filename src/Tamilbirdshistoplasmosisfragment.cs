/*
 * Shows one page as six tabs: it switches their content panes by hand, tints the selected tab's
 * title OrangeRed and keeps the other titles SkyBlue. OnCreateView inflates the layout, builds the
 * six tabs in a fixed order, and registers this fragment for tab changes and for clicks on the
 * back image. On each tab change, OnTabChanged first resets every title to SkyBlue. changeTabHost
 * then shows the matching pane, records its index in the static activeTab and tints that title.
 * The back image swaps in a new birds index fragment through the FragmentManager saved in
 * OnCreate, so OnCreate must run before any click.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace Zoonoses
{
    public class Tamilbirdshistoplasmosisfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, Android.Support.V4.View.ViewPager.IOnPageChangeListener, View.IOnClickListener
    {
        /// <summary>
        /// Root of the inflated layout. It is set in OnCreateView and searched by OnTabChanged and
        /// changeTabHost, so neither can work before inflation.
        /// </summary>
        public View view;
        public static TabHost tabHost;
        public static Context context;
        /// <summary>
        /// Index of the shown tab. Being static, it is shared by every instance of this class, so
        /// OnCreateView resets it to 0 to keep a value left by an earlier page from carrying over.
        /// </summary>
        public static int activeTab = 0;
        /// <summary>
        /// Index of the title that changeTabHost tints. Unlike activeTab, it belongs to each
        /// instance, and it keeps its old value when a tab name matches no case.
        /// </summary>
        int CurrentTab;

        /// <summary>
        /// Static, so each OnCreate of any instance overwrites it with the current activity's
        /// support FragmentManager.
        /// </summary>
        public static FragmentManager fm;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Saved here because displaySelectedFragment needs it for every navigation.
            fm = Activity.SupportFragmentManager;


        }

        /// <summary>
        /// Only the back image is handled; a click on any other view falls through the switch and
        /// does nothing.
        /// </summary>
        public void OnClick(View v)
        {
            int id = v.Id;

            switch (id)
            {
                case Resource.Id.imgbrevenge:
                    onBackPressed();
                    break;
            }
        }

        /// <summary>
        /// The TabHost passes the tag of the new tab, which is the same text as its indicator.
        /// Every title goes back to SkyBlue first, so only the one changeTabHost tints ends up
        /// OrangeRed.
        /// </summary>
        public void OnTabChanged(string tabId)
        {
            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);

            for (int j = 0; j < tabHost.TabWidget.ChildCount; j++)
            {
                View tabView = tabHost.TabWidget.GetChildAt(j);

                TextView tabTextView = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
                Color color = Resources.GetColor(Resource.Color.SkyBlue);
                tabTextView.SetTextColor(color);
            }

            changeTabHost(tabId);
        }

        /// <summary>
        /// No-op: page scrolling, page selection and scroll-state events cause no change in this
        /// fragment.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageSelected(int position)
        {
        }

        public void OnPageScrollStateChanged(int state)
        {

        }

        /// <summary>
        /// Shows the pane for TabName, tints its title and returns true. It returns false with
        /// nothing changed when TabName already equals the name at activeTab. The tabs array must
        /// list the names in the order OnCreateView adds the tabs, because activeTab indexes both
        /// this array and the TabWidget children. Example: a change to the fourth name sets
        /// activeTab and CurrentTab to 3, makes tab4 visible, hides the other five panes and tints
        /// TabWidget child 3.
        /// </summary>
        public bool changeTabHost(string TabName)
        {
            string[] tabs = { "வேறு பெயர்கள்", "நோய்க் காரணிகள்", "ஊட்டுயிரி", "நோய் பரவல்", "நோய் அறிகுறிகள்", "தடுப்பு" };
            // activeTab must stay within 0 to 5 here, or the lookup throws
            // IndexOutOfRangeException. Only the switch below and OnCreateView assign it.
            string activeTabName = tabs[activeTab];
            if (TabName == activeTabName)
            {
                return false;
            }
            LinearLayout alternatenametab = (LinearLayout)view.FindViewById(Resource.Id.tab1);
            LinearLayout causetab = (LinearLayout)view.FindViewById(Resource.Id.tab2);
            LinearLayout hosttab = (LinearLayout)view.FindViewById(Resource.Id.tab3);
            LinearLayout methodoftransmissiontab = (LinearLayout)view.FindViewById(Resource.Id.tab4);
            LinearLayout signtab = (LinearLayout)view.FindViewById(Resource.Id.tab5);
            LinearLayout preventiontab = (LinearLayout)view.FindViewById(Resource.Id.tab6);
            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);



            // Each case sets all six panes, so exactly one is Visible. Gone also takes the hidden
            // panes out of the layout pass. A name matching no case leaves the panes, activeTab
            // and CurrentTab as they were.
            switch (TabName)
            {
                case "வேறு பெயர்கள்":
                    activeTab = 0;
                    alternatenametab.Visibility = ViewStates.Visible;
                    causetab.Visibility = ViewStates.Gone;
                    hosttab.Visibility = ViewStates.Gone;
                    methodoftransmissiontab.Visibility = ViewStates.Gone;
                    signtab.Visibility = ViewStates.Gone;
                    preventiontab.Visibility = ViewStates.Gone;
                    CurrentTab = 0;
                    break;
                case "நோய்க் காரணிகள்":
                    activeTab = 1;
                    alternatenametab.Visibility = ViewStates.Gone;
                    causetab.Visibility = ViewStates.Visible;
                    hosttab.Visibility = ViewStates.Gone;
                    methodoftransmissiontab.Visibility = ViewStates.Gone;
                    signtab.Visibility = ViewStates.Gone;
                    preventiontab.Visibility = ViewStates.Gone;
                    CurrentTab = 1;
                    break;
                case "ஊட்டுயிரி":
                    activeTab = 2;
                    alternatenametab.Visibility = ViewStates.Gone;
                    causetab.Visibility = ViewStates.Gone;
                    hosttab.Visibility = ViewStates.Visible;
                    methodoftransmissiontab.Visibility = ViewStates.Gone;
                    signtab.Visibility = ViewStates.Gone;
                    preventiontab.Visibility = ViewStates.Gone;
                    CurrentTab = 2;
                    break;
                case "நோய் பரவல்":
                    activeTab = 3;
                    alternatenametab.Visibility = ViewStates.Gone;
                    causetab.Visibility = ViewStates.Gone;
                    hosttab.Visibility = ViewStates.Gone;
                    methodoftransmissiontab.Visibility = ViewStates.Visible;
                    signtab.Visibility = ViewStates.Gone;
                    preventiontab.Visibility = ViewStates.Gone;
                    CurrentTab = 3;
                    break;
                case "நோய் அறிகுறிகள்":
                    activeTab = 4;
                    alternatenametab.Visibility = ViewStates.Gone;
                    causetab.Visibility = ViewStates.Gone;
                    hosttab.Visibility = ViewStates.Gone;
                    methodoftransmissiontab.Visibility = ViewStates.Gone;
                    signtab.Visibility = ViewStates.Visible;
                    preventiontab.Visibility = ViewStates.Gone;
                    CurrentTab = 4;
                    break;
                case "தடுப்பு":
                    activeTab = 5;
                    alternatenametab.Visibility = ViewStates.Gone;
                    causetab.Visibility = ViewStates.Gone;
                    hosttab.Visibility = ViewStates.Gone;
                    methodoftransmissiontab.Visibility = ViewStates.Gone;
                    signtab.Visibility = ViewStates.Gone;
                    preventiontab.Visibility = ViewStates.Visible;
                    CurrentTab = 5;
                    break;
            }

            // The child index lines up with the tab because the tabs were added in the same order
            // as the cases above.
            View tabView = tabHost.TabWidget.GetChildAt(CurrentTab);
            TextView tabTextView = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
            Color color = Resources.GetColor(Resource.Color.OrangeRed);
            tabTextView.SetTextColor(color);
            return true;
        }

        /// <summary>
        /// Replaces the fragment in content_frame with the given one under the given tag, and adds
        /// the swap to the back stack so the system back button returns to this page. Commit
        /// schedules the transaction instead of running it at once.
        /// </summary>
        private void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string tag)
        {
            Android.Support.V4.App.FragmentTransaction transaction = fm.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment, tag).AddToBackStack(null);
            transaction.Commit();
        }

        /// <summary>
        /// A plain method, not a lifecycle override, reached from the back image. It pushes a fresh
        /// index fragment instead of popping the back stack, so each use adds another back-stack
        /// entry.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new Tamilbirdsindexfragment();
            displaySelectedFragment(fragment, "Tamilbirdsindexfragment");
        }



        /// <summary>
        /// The order of steps matters: the layout is inflated before any FindViewById, Setup runs
        /// before any AddTab, and the change listener is registered only after all six tabs exist.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {


            // attachToRoot is false because the fragment manager attaches the returned view to
            // container itself.
            view = inflater.Inflate(Resource.Layout.tamilbirdshistoplasmosis, container, false);
            activeTab = 0;

            Android.Widget.ImageView backimg = (Android.Widget.ImageView)view.FindViewById(Resource.Id.imgbrevenge);
            backimg.SetOnClickListener(this);

            Android.Widget.TabHost tabHost = (Android.Widget.TabHost)view.FindViewById(Resource.Id.tabHost);


            // Needed for a TabHost found by id instead of one hosted by a TabActivity; AddTab
            // depends on the widget and content frame that Setup locates.
            tabHost.Setup();
            tabHost.TabWidget.SetDividerDrawable(Resource.Drawable.tab_divider);


            // Tab 1
            Android.Widget.TabHost.TabSpec spec = tabHost.NewTabSpec("வேறு பெயர்கள்");
            // Each spec uses one string as both tag and indicator and binds one of tab1 to tab6 as
            // its content. The tag later arrives in OnTabChanged and must match a case in
            // changeTabHost.
            spec.SetContent(Resource.Id.tab1);
            spec.SetIndicator("வேறு பெயர்கள்");
            tabHost.AddTab(spec);

            // Tab 2
            spec = tabHost.NewTabSpec("நோய்க் காரணிகள்");
            spec.SetContent(Resource.Id.tab2);
            spec.SetIndicator("நோய்க் காரணிகள்");
            tabHost.AddTab(spec);

            // Tab 3
            spec = tabHost.NewTabSpec("ஊட்டுயிரி");
            spec.SetContent(Resource.Id.tab3);
            spec.SetIndicator("ஊட்டுயிரி");
            tabHost.AddTab(spec);

            // Tab 4
            spec = tabHost.NewTabSpec("நோய் பரவல்");
            spec.SetContent(Resource.Id.tab4);
            spec.SetIndicator("நோய் பரவல்");
            tabHost.AddTab(spec);

            // Tab 5
            spec = tabHost.NewTabSpec("நோய் அறிகுறிகள்");
            spec.SetContent(Resource.Id.tab5);
            spec.SetIndicator("நோய் அறிகுறிகள்");
            tabHost.AddTab(spec);


            // Tab 6
            spec = tabHost.NewTabSpec("தடுப்பு");
            spec.SetContent(Resource.Id.tab6);
            spec.SetIndicator("தடுப்பு");
            tabHost.AddTab(spec);


            // Styles the titles to match the starting state. Every tab gets the Duskywhite
            // background, the first title (the tab shown after setup) is OrangeRed, and the rest
            // are SkyBlue, the same colors that OnTabChanged and changeTabHost apply later.
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {

                if (i == 0)
                {
                    View tabView = tabHost.TabWidget.GetChildAt(i);
                    Color bgcolor = Resources.GetColor(Resource.Color.Duskywhite);
                    tabView.SetBackgroundColor(bgcolor);
                    TextView tabTextView = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
                    Color textColor = Resources.GetColor(Resource.Color.OrangeRed);
                    tabTextView.SetTextColor(textColor);
                }
                else
                {


                    View tabView = tabHost.TabWidget.GetChildAt(i);
                    Color bgcolor = Resources.GetColor(Resource.Color.Duskywhite);
                    tabView.SetBackgroundColor(bgcolor);
                    TextView tabTextView = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
                    Color textColor = Resources.GetColor(Resource.Color.SkyBlue);
                    tabTextView.SetTextColor(textColor);
                }
                // Registered after every AddTab call, so the selection of the first tab, made
                // while the tabs are added, never reaches OnTabChanged.
                tabHost.SetOnTabChangedListener(this);
            }


            return view;
        }
    }




}
