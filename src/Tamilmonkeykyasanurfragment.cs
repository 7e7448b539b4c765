/*
 * Shows one topic as six tabs, each backed by a LinearLayout in the Tamilmonkeykyasanur layout,
 * using the Tamilmonkeyfrag_tabHost TabHost. OnCreateView adds the tabs, highlights the first one
 * and registers this fragment for tab changes. OnTabChanged paints every title network1 and calls
 * changeTabHost, which makes just the chosen layout visible, records its index in the static
 * activeTab and paints that title network2. The back image pushes Tamilmonkeyindexfragment through
 * displaySelectedFragment, which needs the manager cached in OnCreate.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;


namespace Zoonoses
{

    /// <summary>
    /// The page-change callbacks have empty bodies; only tab switches and the back click are acted
    /// on.
    /// </summary>
    public class Tamilmonkeykyasanurfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener, Android.Views.View.IOnClickListener
    {

        public View view;
        public static TabHost tabHost;
        public static Context context;
        /// <summary>
        /// Index into the Tabs array of changeTabHost, 0 to 5; static, so all instances share it
        /// until OnCreateView sets it back to 0.
        /// </summary>
        public static int activeTab;
        /// <summary>
        /// Position of the TabWidget child to highlight; per instance, and unchanged when TabName
        /// matches no case.
        /// </summary>
        int CurrentTab;
        /// <summary>
        /// Static manager assigned in OnCreate; all instances use the last one assigned.
        /// </summary>
        public static FragmentManager fm;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            fm = Activity.SupportFragmentManager;
        }

        /// <summary>
        /// backbtn is the only view registered with this listener, so it is the only id handled.
        /// </summary>
        public void OnClick(View v)
        {
            switch (v.Id)
            {

                case Resource.Id.backbtn:
                    {
                        onBackPressed();

                        break;
                    }
            }
        }


        //TabHost
        public void OnTabChanged(string tabId)
        {
            // Fetches the TabHost again from view, so OnCreateView must already have inflated the
            // layout.
            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.Tamilmonkeyfrag_tabHost);
            // Resets every tab title to the plain color so only the tab chosen next ends up
            // highlighted.
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {

                View tabi = tabHost.TabWidget.GetChildAt(i);
                TextView tv = (TextView)tabi.FindViewById(Android.Resource.Id.Title);
                Color color = Resources.GetColor(Resource.Drawable.network1);
                tv.SetTextColor(color);

            }
            // The result is discarded; if tabId is the active tab's name, changeTabHost returns
            // false and no title is highlighted again.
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

        /// <summary>
        /// Returns false and changes nothing when TabName is already the active tab; otherwise
        /// switches layouts and returns true.
        /// </summary>
        public bool changeTabHost(string TabName)
        {

            // Must list the names in the order OnCreateView adds the tabs, since activeTab indexes
            // this array and CurrentTab indexes the TabWidget children with the same numbers.
            String[] Tabs = { "வேறு பெயர்கள்", "நோய்க் காரணிகள்", "ஊட்டுயிரி", "நோய் பரவல்", "நோய் அறிகுறிகள்", "தடுப்பு" };

            // An activeTab outside 0 to 5 throws IndexOutOfRangeException here.
            string activeTabName = Tabs[activeTab];


            if (TabName == activeTabName)
            {
                return false;
            }
            else
            {
                // All six layouts are looked up on each call; each case shows exactly one of them
                // and hides the other five with Gone.
                LinearLayout othernameslayout = (LinearLayout)view.FindViewById(Resource.Id.other_names);
                LinearLayout etiologylayout = (LinearLayout)view.FindViewById(Resource.Id.etiology);
                LinearLayout agentlayout = (LinearLayout)view.FindViewById(Resource.Id.agent);
                LinearLayout transmissionlayout = (LinearLayout)view.FindViewById(Resource.Id.transmisisonspread);
                LinearLayout signlayout = (LinearLayout)view.FindViewById(Resource.Id.sign);
                LinearLayout preventionlayout = (LinearLayout)view.FindViewById(Resource.Id.preventionandcontrol);
                TabHost tHost = (TabHost)view.FindViewById(Resource.Id.Tamilmonkeyfrag_tabHost);

                // Example: the fifth name sets activeTab and CurrentTab to 4, shows only the sign
                // layout and highlights TabWidget child 4. A name matching no case leaves every
                // layout as it was and re-highlights the previous CurrentTab.
                switch (TabName)
                {
                    case "வேறு பெயர்கள்":

                        activeTab = 0;

                        othernameslayout.Visibility = ViewStates.Visible;
                        etiologylayout.Visibility = ViewStates.Gone;
                        agentlayout.Visibility = ViewStates.Gone;
                        transmissionlayout.Visibility = ViewStates.Gone;
                        signlayout.Visibility = ViewStates.Gone;
                        preventionlayout.Visibility = ViewStates.Gone;


                        CurrentTab = 0;
                        break;
                    case "நோய்க் காரணிகள்":

                        activeTab = 1;

                        othernameslayout.Visibility = ViewStates.Gone;
                        etiologylayout.Visibility = ViewStates.Visible;
                        agentlayout.Visibility = ViewStates.Gone;
                        transmissionlayout.Visibility = ViewStates.Gone;
                        signlayout.Visibility = ViewStates.Gone;
                        preventionlayout.Visibility = ViewStates.Gone;

                        CurrentTab = 1;

                        break;
                    case "ஊட்டுயிரி":

                        activeTab = 2;

                        othernameslayout.Visibility = ViewStates.Gone;
                        etiologylayout.Visibility = ViewStates.Gone;
                        agentlayout.Visibility = ViewStates.Visible;
                        transmissionlayout.Visibility = ViewStates.Gone;
                        signlayout.Visibility = ViewStates.Gone;
                        preventionlayout.Visibility = ViewStates.Gone;

                        CurrentTab = 2;
                        break;

                    case "நோய் பரவல்":

                        activeTab = 3;

                        othernameslayout.Visibility = ViewStates.Gone;
                        etiologylayout.Visibility = ViewStates.Gone;
                        agentlayout.Visibility = ViewStates.Gone;
                        transmissionlayout.Visibility = ViewStates.Visible;
                        signlayout.Visibility = ViewStates.Gone;
                        preventionlayout.Visibility = ViewStates.Gone;


                        CurrentTab = 3;

                        break;

                    case "நோய் அறிகுறிகள்":

                        activeTab = 4;

                        othernameslayout.Visibility = ViewStates.Gone;
                        etiologylayout.Visibility = ViewStates.Gone;
                        agentlayout.Visibility = ViewStates.Gone;
                        transmissionlayout.Visibility = ViewStates.Gone;
                        signlayout.Visibility = ViewStates.Visible;
                        preventionlayout.Visibility = ViewStates.Gone;


                        CurrentTab = 4;


                        break;
                    case "தடுப்பு":

                        activeTab = 5;

                        othernameslayout.Visibility = ViewStates.Gone;
                        etiologylayout.Visibility = ViewStates.Gone;
                        agentlayout.Visibility = ViewStates.Gone;
                        transmissionlayout.Visibility = ViewStates.Gone;
                        signlayout.Visibility = ViewStates.Gone;
                        preventionlayout.Visibility = ViewStates.Visible;


                        CurrentTab = 5;

                        break;

                }

                // The tab view is chosen by position, so each case's number has to follow the
                // order tabs were added.
                View tabi = tHost.TabWidget.GetChildAt(CurrentTab);

                TextView tv = (TextView)tabi.FindViewById(Android.Resource.Id.Title);
                Color color = Resources.GetColor(Resource.Drawable.network2);
                tv.SetTextColor(color);

                return true;
            }

        }

        /// <summary>
        /// Each replacement goes onto the back stack without a name; fm must already be set by
        /// OnCreate.
        /// </summary>
        void displaySelectedFragment(Fragment fragment, string tag)
        {
            FragmentTransaction transaction = fm.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment, tag).AddToBackStack(null);
            transaction.Commit();
        }

        /// <summary>
        /// Returns to the index by pushing a new Tamilmonkeyindexfragment instead of popping the
        /// back stack.
        /// </summary>
        public void onBackPressed()
        {
            Fragment fragment = new Tamilmonkeyindexfragment();
            displaySelectedFragment(fragment, "Tamilmonkeyindexfragment");

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.Tamilmonkeykyasanur, container, false);

            ImageView backclick = view.FindViewById<ImageView>(Resource.Id.backbtn);
            backclick.SetOnClickListener(this);

            TabHost tHost = (TabHost)view.FindViewById(Resource.Id.Tamilmonkeyfrag_tabHost);
            // Setup has to be called before AddTab when the TabHost is taken from a layout rather
            // than a TabActivity.
            tHost.Setup();
            tHost.TabWidget.SetDividerDrawable(Resource.Drawable.customtabbg);
            TabHost.TabSpec tabSpec;

            // Tag and indicator text are the same string, so the tabId received by OnTabChanged
            // matches the names changeTabHost compares against.
            tabSpec = tHost.NewTabSpec("வேறு பெயர்கள்");
            tabSpec.SetContent(Resource.Id.other_names);
            tabSpec.SetIndicator("வேறு பெயர்கள்");
            tHost.AddTab(tabSpec);

            tabSpec = tHost.NewTabSpec("நோய்க் காரணிகள்");
            tabSpec.SetContent(Resource.Id.etiology);
            tabSpec.SetIndicator("நோய்க் காரணிகள்");
            tHost.AddTab(tabSpec);

            tabSpec = tHost.NewTabSpec("ஊட்டுயிரி");
            tabSpec.SetContent(Resource.Id.agent);
            tabSpec.SetIndicator("ஊட்டுயிரி");
            tHost.AddTab(tabSpec);

            tabSpec = tHost.NewTabSpec("நோய் பரவல்");
            tabSpec.SetContent(Resource.Id.transmisisonspread);
            tabSpec.SetIndicator("நோய் பரவல்");
            tHost.AddTab(tabSpec);

            tabSpec = tHost.NewTabSpec("நோய் அறிகுறிகள்");
            tabSpec.SetContent(Resource.Id.sign);
            tabSpec.SetIndicator("நோய் அறிகுறிகள்");
            tHost.AddTab(tabSpec);

            tabSpec = tHost.NewTabSpec("தடுப்பு");
            tabSpec.SetContent(Resource.Id.preventionandcontrol);
            tabSpec.SetIndicator("தடுப்பு");
            tHost.AddTab(tabSpec);

            // The first added tab is current, so activeTab begins at 0 to match it.
            activeTab = 0;
            for (int i = 0; i < tHost.TabWidget.ChildCount; i++)
            {

                // All tabs get the bg_textview background; only tab 0's title is painted with the
                // highlight network2, the others with network1.
                if (i == 0)
                {
                    View tabi = tHost.TabWidget.GetChildAt(i);
                    Color color = Resources.GetColor(Resource.Drawable.bg_textview);
                    tabi.SetBackgroundColor(color);

                    TextView tv = (TextView)tabi.FindViewById(Android.Resource.Id.Title);
                    Color colortext = Resources.GetColor(Resource.Drawable.network2);
                    tv.SetTextColor(colortext);
                }
                else
                {
                    View tabi = tHost.TabWidget.GetChildAt(i);
                    Color color = Resources.GetColor(Resource.Drawable.bg_textview);
                    tabi.SetBackgroundColor(color);

                    TextView tv = (TextView)tabi.FindViewById(Android.Resource.Id.Title);
                    Color color1 = Resources.GetColor(Resource.Drawable.network1);
                    tv.SetTextColor(color1);
                }
                // Set once all tabs exist; the loop registers the same listener on every pass.
                tHost.SetOnTabChangedListener(this);

            }




            return view;
        }


    }
}
