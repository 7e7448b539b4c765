/*
 * Shows the tuberculosis screen as six tabs built in OnCreateView over the tuberculosis_layout
 * panels rl_tab0b to rl_tab5b, plus a back image. Tab tags equal their indicator text and the
 * names in changeTabHost's array, so the tab id given to OnTabChanged chooses a case by string.
 * OnTabChanged resets every title to tab195, then changeTabHost shows one panel, hides the
 * remaining five and colours that title with tab1. The current index is held in the static
 * activeTab, which OnCreateView resets to 0, and the back image replaces the content frame with a
 * new cattleindexfragment.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Java.Util;
using System;


namespace Zoonoses
{
    public class ctuberculosisfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener, View.IOnClickListener
    {
        public View view;
        public static TabHost tabHost;
        public static Context context;
        /// <summary>
        /// Static, so one value is shared by every instance of this class; it indexes arrTabName
        /// and must remain in 0..5.
        /// </summary>
        public static int activeTab;
        /// <summary>
        /// Index of the title to highlight after a switch; it is left unchanged when the tab name
        /// matches no case.
        /// </summary>
        int CurrentTab;
        public static FragmentManager fm;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            fm = Activity.SupportFragmentManager;
        }


        public void OnClick(View v)
        {
            int id = v.Id;
            if (id == Resource.Id.back_img)
                onBackPressed();
        }


        public void OnTabChanged(string tabId)
        {
            // Looked up in the inflated view, so this depends on OnCreateView having assigned
            // view.
            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);
            // Every title goes back to tab195 first, so after a switch only the title
            // changeTabHost colours carries tab1.
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                View v = tabHost.TabWidget.GetChildAt(i);
                TextView tv = (TextView)v.FindViewById(Android.Resource.Id.Title);
                Color color = Resources.GetColor(Resource.Color.tab195);
                tv.SetTextColor(color);
            }



            changeTabHost(tabId);

        }

        /// <summary>
        /// These callbacks exist to satisfy ViewPager.IOnPageChangeListener; their bodies are
        /// empty, so page events do nothing.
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
        /// Returns false with no view changes when TabName is the name at activeTab; otherwise it
        /// switches panels and returns true. Example: with activeTab 1, TabName "Clinical Signs"
        /// differs from "Causes", so activeTab and CurrentTab become 4, rl_tab4b is shown, the
        /// other five are hidden and title 4 gets tab1.
        /// </summary>
        public bool changeTabHost(string TabName)
        {
            // The names must follow the AddTab order in OnCreateView, since activeTab indexes this
            // array and CurrentTab indexes the widget's children.
            String[] arrTabName = { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };
            string activeTabName = arrTabName[activeTab];
            if (TabName == activeTabName)
            {
                return false;
            }
            else
            {
                LinearLayout tab0 = (LinearLayout)view.FindViewById(Resource.Id.rl_tab0b);
                LinearLayout tab1 = (LinearLayout)view.FindViewById(Resource.Id.rl_tab1b);
                LinearLayout tab2 = (LinearLayout)view.FindViewById(Resource.Id.rl_tab2b);
                LinearLayout tab3 = (LinearLayout)view.FindViewById(Resource.Id.rl_tab3b);
                LinearLayout tab4 = (LinearLayout)view.FindViewById(Resource.Id.rl_tab4b);
                LinearLayout tab5 = (LinearLayout)view.FindViewById(Resource.Id.rl_tab5b);
                TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);
                // Each case assigns all six panels so a panel shown for an earlier tab is hidden;
                // an unknown name alters neither panels nor activeTab.
                switch (TabName)
                {
                    
                    case "Synonyms":
                        activeTab = 0;
                        tab0.Visibility = ViewStates.Visible;
                        tab1.Visibility = ViewStates.Gone;
                        tab2.Visibility = ViewStates.Gone;
                        tab3.Visibility = ViewStates.Gone;
                        tab4.Visibility = ViewStates.Gone;
                        tab5.Visibility = ViewStates.Gone;
                        CurrentTab = 0;
                        break;

                    case "Causes":
                        activeTab = 1;
                        tab0.Visibility = ViewStates.Gone;
                        tab1.Visibility = ViewStates.Visible;
                        tab2.Visibility = ViewStates.Gone;
                        tab3.Visibility = ViewStates.Gone;
                        tab4.Visibility = ViewStates.Gone;
                        tab5.Visibility = ViewStates.Gone;
                        CurrentTab = 1;
                        break;
                    case "Host":
                        activeTab = 2;
                        tab0.Visibility = ViewStates.Gone;
                        tab1.Visibility = ViewStates.Gone;
                        tab2.Visibility = ViewStates.Visible;
                        tab3.Visibility = ViewStates.Gone;
                        tab4.Visibility = ViewStates.Gone;
                        tab5.Visibility = ViewStates.Gone;
                        CurrentTab = 2;
                        break;
                    case "Transmission":
                        activeTab = 3;
                        tab0.Visibility = ViewStates.Gone;
                        tab1.Visibility = ViewStates.Gone;
                        tab2.Visibility = ViewStates.Gone;
                        tab3.Visibility = ViewStates.Visible;
                        tab4.Visibility = ViewStates.Gone;
                        tab5.Visibility = ViewStates.Gone;
                        CurrentTab = 3;
                        break;
                    case "Clinical Signs":
                        activeTab = 4;
                        tab0.Visibility = ViewStates.Gone;
                        tab1.Visibility = ViewStates.Gone;
                        tab2.Visibility = ViewStates.Gone;
                        tab3.Visibility = ViewStates.Gone;
                        tab4.Visibility = ViewStates.Visible;
                        tab5.Visibility = ViewStates.Gone;
                        CurrentTab = 4;

                        break;
                    case "Prevention":
                        activeTab = 5;
                        tab0.Visibility = ViewStates.Gone;
                        tab1.Visibility = ViewStates.Gone;
                        tab2.Visibility = ViewStates.Gone;
                        tab3.Visibility = ViewStates.Gone;
                        tab4.Visibility = ViewStates.Gone;
                        tab5.Visibility = ViewStates.Visible;
                        CurrentTab = 5;
                        break;
                }



                // Colours the title of the widget child at CurrentTab, the same index the switch
                // chose for the panel.
                View v = tabHost.TabWidget.GetChildAt(CurrentTab);
                TextView tv = (TextView)v.FindViewById(Android.Resource.Id.Title);
                Color color = Resources.GetColor(Resource.Color.tab1);
                tv.SetTextColor(color);

                return true;
            }

        }

        /// <summary>
        /// Swaps the content_frame fragment and pushes an unnamed back-stack entry, so the system
        /// back action returns to this screen.
        /// </summary>
        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment)
        {
            FragmentTransaction trans = fm.BeginTransaction();
            trans.Replace(Resource.Id.content_frame, fragment).AddToBackStack(null);
            trans.Commit();
        }

        /// <summary>
        /// Called from OnClick for back_img; it adds a new index fragment on top instead of popping
        /// the back stack.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new cattleindexfragment();
            displaySelectedFragment(fragment);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            // Kept in the field because OnTabChanged and changeTabHost search it for the tab host
            // and panels later.
            view = inflater.Inflate(Resource.Layout.tuberculosis_layout, container, false);

            ImageView imgBack = (ImageView)view.FindViewById(Resource.Id.back_img);
            imgBack.SetOnClickListener(this);

            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);
            // Setup is required before AddTab because this TabHost is inflated from a layout
            // rather than owned by a TabActivity.
            tabHost.Setup();

            tabHost.TabWidget.SetDividerDrawable(Resource.Drawable.tab_divider);


            // The tag given to NewTabSpec becomes the id OnTabChanged receives, so it must equal a
            // case in changeTabHost.
            TabHost.TabSpec tab = tabHost.NewTabSpec("Synonyms");
            tab.SetContent(Resource.Id.rl_tab0b);
            tab.SetIndicator("Synonyms");
            tabHost.AddTab(tab);

            tab = tabHost.NewTabSpec("Causes");
            tab.SetContent(Resource.Id.rl_tab1b);
            tab.SetIndicator("Causes");
            tabHost.AddTab(tab);

            tab = tabHost.NewTabSpec("Host");
            tab.SetContent(Resource.Id.rl_tab2b);
            tab.SetIndicator("Host");
            tabHost.AddTab(tab);

            tab = tabHost.NewTabSpec("Transmission");
            tab.SetContent(Resource.Id.rl_tab3b);
            tab.SetIndicator("Transmission");
            tabHost.AddTab(tab);


            tab = tabHost.NewTabSpec("Clinical Signs");
            tab.SetContent(Resource.Id.rl_tab4b);
            tab.SetIndicator("Clinical Signs");
            tabHost.AddTab(tab);

            tab = tabHost.NewTabSpec("Prevention");
            tab.SetContent(Resource.Id.rl_tab5b);
            tab.SetIndicator("Prevention");
            tabHost.AddTab(tab);

            // Aligns with the first tab, which AddTab makes current by default; a value left by an
            // earlier instance would otherwise mislead changeTabHost's comparison.
            activeTab = 0;
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                // Every tab gets the tabColor background; the first title starts in tab1 and the
                // rest in tab195, consistent with activeTab 0.
                if (i == 0)
                {
                    View v = tabHost.TabWidget.GetChildAt(i);
                    Color tcolor = Resources.GetColor(Resource.Color.tabColor);
                    v.SetBackgroundColor(tcolor);

                    TextView tv = (TextView)v.FindViewById(Android.Resource.Id.Title);
                    Color color = Resources.GetColor(Resource.Color.tab1);
                    tv.SetTextColor(color);
                }
                else
                {
                    View v1 = tabHost.TabWidget.GetChildAt(i);
                    Color tcolor = Resources.GetColor(Resource.Color.tabColor);
                    v1.SetBackgroundColor(tcolor);
                    TextView tv = (TextView)v1.FindViewById(Android.Resource.Id.Title);
                    Color color = Resources.GetColor(Resource.Color.tab195);
                    tv.SetTextColor(color);
                }
                // Attached after the tabs are added, so later tab selections reach OnTabChanged on
                // this fragment.
                tabHost.SetOnTabChangedListener(this);
            }

            return view;

        }

    }
}
