/*
 * Presents a second disease topic in the same six-tab form, where each tab's panel is one of six
 * linear layouts in the inflated layout. Selecting a tab calls OnTabChanged, which turns every
 * title light grey and then asks changeTabHost to show the matching panel, store its index in
 * activeTab and paint that title red. The cross image calls onBackPressed, which pushes a fresh
 * pig index fragment into content_frame through the manager cached in OnCreate. The page change
 * callbacks have empty bodies.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using Android.Support.V4.App;
using Android.Text.Method;
using Android.Graphics;
using Android.Content.Res;
using Android.Support.V4.View;
using System.Timers;
using Android.Support.V4.Content;

namespace Zoonoses
{
    public class pigtaeniasisfragment : Fragment, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener, View.IOnClickListener
    {
        public View view;
        public static TabHost tabHost;
        public static Context context;

        /// <summary>
        /// Position in the tab name list of the panel currently shown; static per class, so every
        /// instance of this fragment shares it, and OnCreateView resets it to 0.
        /// </summary>
        public static int activeTab;

        /// <summary>
        /// Index of the tab title to colour red after the switch; an unrecognised name leaves the
        /// previous value in place.
        /// </summary>
        private int CurrentTab;

        /// <summary>
        /// Set from the activity in OnCreate and read by displaySelectedFragment, so a click before
        /// OnCreate would find it unset.
        /// </summary>
        public static FragmentManager fm;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            fm = Activity.SupportFragmentManager;



        }
        /// <summary>
        /// Only the cross image is registered with this listener, and only its id triggers
        /// navigation.
        /// </summary>
        public void OnClick(View v)
        {
            int id = v.Id;
            if (id == Resource.Id.cross)
            {
                onBackPressed();
            }

        }

        /// <summary>
        /// Every title goes grey before changeTabHost runs; when tabId is already the active name,
        /// changeTabHost exits early and no title is made red.
        /// </summary>
        public void OnTabChanged(string tabId)
        {
            TabHost th = (TabHost)view.FindViewById(Resource.Id.tabHost);
            for (int i = 0; i < th.TabWidget.ChildCount; i++)
            {
                View tabView = th.TabWidget.GetChildAt(i);
                TextView tv = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
                Android.Graphics.Color colorUnSelected = Resources.GetColor(Resource.Color.colorGreyLight);
                tv.SetTextColor(colorUnSelected);
            }
            changeTabHost(tabId);
        }
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageSelected(int position)
        {
        }

        public void OnPageScrollStateChanged(int state)
        {
        }

        public bool changeTabHost(string TabName)
        {
            // activeTab indexes this array, so its order must follow the tab order in OnCreateView
            // and the indices assigned in the switch.
            string[] tabName = { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };
            if (TabName == tabName[activeTab])
            {
                return false;
            }

            LinearLayout ll1 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout1);
            LinearLayout ll2 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout2);
            LinearLayout ll3 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout3);
            LinearLayout ll4 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout4);
            LinearLayout ll5 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout5);
            LinearLayout ll6 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout6);
            TabHost th = (TabHost)view.FindViewById(Resource.Id.tabHost);





            // Each branch makes one panel visible and the other five gone, then records the same
            // index in activeTab and CurrentTab; an unlisted name falls through with no panel
            // change.
            switch (TabName)
            {

                case "Synonyms":
                    activeTab = 0;
                    ll1.Visibility = ViewStates.Visible;
                    ll2.Visibility = ViewStates.Gone;
                    ll3.Visibility = ViewStates.Gone;
                    ll4.Visibility = ViewStates.Gone;
                    ll5.Visibility = ViewStates.Gone;
                    ll6.Visibility = ViewStates.Gone;


                    CurrentTab = 0;
                    break;

                case "Causes":
                    activeTab = 1;
                    ll1.Visibility = ViewStates.Gone;
                    ll2.Visibility = ViewStates.Visible;
                    ll3.Visibility = ViewStates.Gone;
                    ll4.Visibility = ViewStates.Gone;
                    ll5.Visibility = ViewStates.Gone;
                    ll6.Visibility = ViewStates.Gone;


                    CurrentTab = 1;
                    break;

                case "Host":
                    activeTab = 2;
                    ll1.Visibility = ViewStates.Gone;
                    ll2.Visibility = ViewStates.Gone;
                    ll3.Visibility = ViewStates.Visible;
                    ll4.Visibility = ViewStates.Gone;
                    ll5.Visibility = ViewStates.Gone;
                    ll6.Visibility = ViewStates.Gone;


                    CurrentTab = 2;

                    break;

                case "Transmission":
                    activeTab = 3;
                    ll1.Visibility = ViewStates.Gone;
                    ll2.Visibility = ViewStates.Gone;
                    ll3.Visibility = ViewStates.Gone;
                    ll4.Visibility = ViewStates.Visible;
                    ll5.Visibility = ViewStates.Gone;
                    ll6.Visibility = ViewStates.Gone;


                    CurrentTab = 3;
                    break;

                case "Clinical Signs":
                    activeTab = 4;
                    ll1.Visibility = ViewStates.Gone;
                    ll2.Visibility = ViewStates.Gone;
                    ll3.Visibility = ViewStates.Gone;
                    ll4.Visibility = ViewStates.Gone;
                    ll5.Visibility = ViewStates.Visible;
                    ll6.Visibility = ViewStates.Gone;


                    CurrentTab = 4;
                    break;

                case "Prevention":
                    activeTab = 5;
                    ll1.Visibility = ViewStates.Gone;
                    ll2.Visibility = ViewStates.Gone;
                    ll3.Visibility = ViewStates.Gone;
                    ll4.Visibility = ViewStates.Gone;
                    ll5.Visibility = ViewStates.Gone;
                    ll6.Visibility = ViewStates.Visible;


                    CurrentTab = 5;
                    break;


            }

            // Runs for every name that passes the early check, so an unmatched name re-reddens the
            // title at the old CurrentTab.
            View tabView = th.TabWidget.GetChildAt(CurrentTab);
            TextView tv = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
            Android.Graphics.Color colorSelected = Resources.GetColor(Resource.Color.colorRed);
            tv.SetTextColor(colorSelected);

            return true;



        }

        /// <summary>
        /// Untagged replacement of content_frame, pushed on the back stack so the back button
        /// restores this screen.
        /// </summary>
        private void displaySelectedFragment(Fragment fragment)
        {
            FragmentTransaction fragmentTransaction = fm.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment);
            fragmentTransaction.AddToBackStack(null);

            fragmentTransaction.Commit();
        }

        /// <summary>
        /// Navigates forward to a new index fragment instead of popping the back stack.
        /// </summary>
        public void onBackPressed()
        {
            Fragment fragment = new pigindexfragment();
            displaySelectedFragment(fragment);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.pigtaeniasisfragment, container, false);

            ImageView cross = (ImageView)view.FindViewById(Resource.Id.cross);

            // Capture button clicks
            cross.SetOnClickListener(this);

            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);
            // Required before AddTab when the TabHost comes from an inflated layout.
            tabHost.Setup();



            tabHost.TabWidget.SetDividerDrawable(Resource.Drawable.colorDGrey);

            // These spec names arrive as tabId in OnTabChanged and must equal the strings matched
            // in changeTabHost.
            TabHost.TabSpec tabSpec = tabHost.NewTabSpec("Synonyms");
            tabSpec.SetContent(Resource.Id.linearlayout1);
            tabSpec.SetIndicator("Synonyms");
            tabHost.AddTab(tabSpec);
            tabSpec = tabHost.NewTabSpec("Causes");
            tabSpec.SetContent(Resource.Id.linearlayout2);
            tabSpec.SetIndicator("Causes");
            tabHost.AddTab(tabSpec);
            tabSpec = tabHost.NewTabSpec("Host");
            tabSpec.SetContent(Resource.Id.linearlayout3);
            tabSpec.SetIndicator("Host");
            tabHost.AddTab(tabSpec);
            tabSpec = tabHost.NewTabSpec("Transmission");
            tabSpec.SetContent(Resource.Id.linearlayout4);
            tabSpec.SetIndicator("Transmission");
            tabHost.AddTab(tabSpec);
            tabSpec = tabHost.NewTabSpec("Clinical Signs");
            tabSpec.SetContent(Resource.Id.linearlayout5);
            tabSpec.SetIndicator("Clinical Signs");
            tabHost.AddTab(tabSpec);
            tabSpec = tabHost.NewTabSpec("Prevention");
            tabSpec.SetContent(Resource.Id.linearlayout6);
            tabSpec.SetIndicator("Prevention");
            tabHost.AddTab(tabSpec);



            // Mirrors the state changeTabHost would give the first tab: first title red, the rest
            // light grey, every tab background white.
            activeTab = 0;
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {

                if (i == 0)
                {
                    View tabView = tabHost.TabWidget.GetChildAt(i);
                    Android.Graphics.Color colorUnSelected = Resources.GetColor(Resource.Color.colorWhite);
                    tabView.SetBackgroundColor(colorUnSelected);
                    TextView tv = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
                    Android.Graphics.Color colorSelected = Resources.GetColor(Resource.Color.colorRed);
                    tv.SetTextColor(colorSelected);
                }
                else
                {
                    View tabView = tabHost.TabWidget.GetChildAt(i);
                    Android.Graphics.Color colorUnSelected = Resources.GetColor(Resource.Color.colorWhite);
                    tabView.SetBackgroundColor(colorUnSelected);
                    TextView tv = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
                    Android.Graphics.Color colorUnselected = Resources.GetColor(Resource.Color.colorGreyLight);
                    tv.SetTextColor(colorUnselected);
                }
                // The listener is attached after the tabs and their initial colours are in place,
                // so OnTabChanged finds all six titles.
                tabHost.SetOnTabChangedListener(this);
            }






            return view;
        }
    }
}
