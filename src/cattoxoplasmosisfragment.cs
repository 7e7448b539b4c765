/*
 * Shows the cattoxoplasmosisfragment layout as six tabs in a TabHost, with one LinearLayout of
 * content per tab. OnCreateView inflates the layout, builds the tabs in a fixed order, colours
 * their indicators, and registers this fragment for tab changes and back-icon clicks. On each tab
 * change every tab title is first greyed. changeTabHost then shows only the matching content
 * layout, records its index in the static activeTab and highlights that title. The back icon
 * pushes a new catindexfragment into content_frame through the static fragment manager set in
 * OnCreate.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using System;

namespace Zoonoses
{
    public class cattoxoplasmosisfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, Android.Support.V4.View.ViewPager.IOnPageChangeListener, View.IOnClickListener
    {
        public View view;
        public static TabHost tabHost;
        public static Context context;
        /// <summary>
        /// Index into tabarray of the tab whose content is shown. It is static, so every instance
        /// shares it, and OnCreateView resets it to 0.
        /// </summary>
        public static int activeTab;
        /// <summary>
        /// Index of the TabWidget child whose title changeTabHost highlights; it keeps its previous
        /// value when the tab name matches no case.
        /// </summary>
        int CurrentTab;
        /// <summary>
        /// Set by OnCreate, and it must be set before displaySelectedFragment runs.
        /// </summary>
        public static Android.Support.V4.App.FragmentManager fm;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            fm = Activity.SupportFragmentManager;
        }

        /// <summary>
        /// Only the back icon registers this listener, so any other id is ignored.
        /// </summary>
        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.back_icon:
                    onBackPressed();
                    break;
            }
        }
        /// <summary>
        /// The TabHost calls this with the tag given to NewTabSpec. It resets every title to
        /// gray_dark so that only the tab chosen by changeTabHost ends up highlighted.
        /// </summary>
        public void OnTabChanged(string tabId)
        {
            // Looked up from view on each call, so OnCreateView must have run first.
            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabhost);

            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                View v = tabHost.TabWidget.GetChildAt(i);
                TextView textView = (TextView)v.FindViewById(Android.Resource.Id.Title);
                Android.Graphics.Color color = Resources.GetColor(Resource.Color.gray_dark);
                textView.SetTextColor(color);
            }

           changeTabHost(tabId);
        }

        /// <summary>
        /// These empty bodies satisfy ViewPager.IOnPageChangeListener; no code here registers this
        /// fragment with a ViewPager.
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
        /// Returns false without touching any layout when TabName is already the active tab.
        /// Otherwise it shows that tab's layout, hides the other five and returns true. Example:
        /// with activeTab 0, TabName "Host" sets activeTab and CurrentTab to 2 and gives child 2 of
        /// the TabWidget the gray_dark1 title colour.
        /// </summary>
        public bool changeTabHost(string TabName)
        {

            // Must list the tab tags in the same order as the tabs added in OnCreateView and the
            // indices set in the switch, because activeTab indexes it.
            string[] tabarray = { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };

            // activeTab must stay within 0 to 5, or this index throws.
            String active_tab = tabarray[activeTab];
            if (TabName == active_tab)
            {
                return false;
            }
            // These six layouts are the SetContent ids used in OnCreateView, one per tab in tab
            // order.
            LinearLayout tab_Synonyms = (LinearLayout)view.FindViewById(Resource.Id.llactive_tab);
            LinearLayout tab_Causes = (LinearLayout)view.FindViewById(Resource.Id.llactive_tab1);
            LinearLayout tab_Host = (LinearLayout)view.FindViewById(Resource.Id.llactive_tab2);
            LinearLayout tab_Transmission = (LinearLayout)view.FindViewById(Resource.Id.llactive_tab3);
            LinearLayout tab_ClinicalSigns = (LinearLayout)view.FindViewById(Resource.Id.llactive_tab4);
            LinearLayout tab_Prevention = (LinearLayout)view.FindViewById(Resource.Id.llactive_tab5);

            var tabHost = (TabHost)view.FindViewById(Resource.Id.tabhost);

            // A name that matches no case leaves every layout's visibility and both indices
            // unchanged, but still recolours the CurrentTab title and returns true.
            switch (TabName)
            {

                case "Synonyms":
                    activeTab = 0;
                    tab_Synonyms.Visibility = ViewStates.Visible;
                    tab_Causes.Visibility = ViewStates.Gone;
                    tab_Host.Visibility = ViewStates.Gone;
                    tab_Transmission.Visibility = ViewStates.Gone;
                    tab_ClinicalSigns.Visibility = ViewStates.Gone;
                    tab_Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 0;
                    break;

                case "Causes":
                    activeTab = 1;
                    tab_Synonyms.Visibility = ViewStates.Gone;
                    tab_Causes.Visibility = ViewStates.Visible;
                    tab_Host.Visibility = ViewStates.Gone;
                    tab_Transmission.Visibility = ViewStates.Gone;
                    tab_ClinicalSigns.Visibility = ViewStates.Gone;
                    tab_Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 1;

                    break;

                case "Host":
                    activeTab = 2;
                    tab_Synonyms.Visibility = ViewStates.Gone;
                    tab_Causes.Visibility = ViewStates.Gone;
                    tab_Host.Visibility = ViewStates.Visible;
                    tab_Transmission.Visibility = ViewStates.Gone;
                    tab_ClinicalSigns.Visibility = ViewStates.Gone;
                    tab_Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 2;

                    break;

                case "Transmission":
                    activeTab = 3;
                    tab_Synonyms.Visibility = ViewStates.Gone;
                    tab_Causes.Visibility = ViewStates.Gone;
                    tab_Host.Visibility = ViewStates.Gone;
                    tab_Transmission.Visibility = ViewStates.Visible;
                    tab_ClinicalSigns.Visibility = ViewStates.Gone;
                    tab_Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 3;
                    break;

                case "Clinical Signs":
                    activeTab = 4;
                    tab_Synonyms.Visibility = ViewStates.Gone;
                    tab_Causes.Visibility = ViewStates.Gone;
                    tab_Host.Visibility = ViewStates.Gone;
                    tab_Transmission.Visibility = ViewStates.Gone;
                    tab_ClinicalSigns.Visibility = ViewStates.Visible;
                    tab_Prevention.Visibility = ViewStates.Gone;

                    CurrentTab = 4;
                    break;

                case "Prevention":
                    activeTab = 5;
                    tab_Synonyms.Visibility = ViewStates.Gone;
                    tab_Causes.Visibility = ViewStates.Gone;
                    tab_Host.Visibility = ViewStates.Gone;
                    tab_Transmission.Visibility = ViewStates.Gone;
                    tab_ClinicalSigns.Visibility = ViewStates.Gone;
                    tab_Prevention.Visibility = ViewStates.Visible;
                    CurrentTab = 5;

                    break;
            }

            // The TabWidget child at CurrentTab is that tab's indicator because the tabs were
            // added in tabarray order.
            View v = tabHost.TabWidget.GetChildAt(CurrentTab);
            TextView textView = (TextView)v.FindViewById(Android.Resource.Id.Title);
            Android.Graphics.Color color = Resources.GetColor(Resource.Color.gray_dark1);
            textView.SetTextColor(color);


            return true;
        }

        /// <summary>
        /// Replaces content_frame without a tag and records the transaction on the back stack.
        /// </summary>
        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment)
        {
            Android.Support.V4.App.FragmentTransaction fragmentTransaction = fm.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment).AddToBackStack(null);
            fragmentTransaction.Commit();

        }
        /// <summary>
        /// Reached only through the back icon; it pushes a new catindexfragment instead of popping
        /// the back stack.
        /// </summary>
        public void onBackPressed()
        {

            Android.Support.V4.App.Fragment fragment = new catindexfragment();
            displaySelectedFragment(fragment);

        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.cattoxoplasmosisfragment, container, false);


            var back_icon = (ImageView)view.FindViewById(Resource.Id.back_icon);
            back_icon.SetOnClickListener(this);



            var tabHost = (TabHost)view.FindViewById(Resource.Id.tabhost);
            // Setup must run before AddTab on a TabHost that is found by id rather than hosted by
            // a TabActivity.
            tabHost.Setup();
            tabHost.TabWidget.SetDividerDrawable(Resource.Drawable.tab_divider);

            TabHost.TabSpec tabSpec;

            // Each tag is also the tabId passed to OnTabChanged, and it must equal an entry in
            // tabarray.
            tabSpec = tabHost.NewTabSpec("Synonyms");
            tabSpec.SetContent(Resource.Id.llactive_tab);
            tabSpec.SetIndicator("Synonyms");
            tabHost.AddTab(tabSpec);

            tabSpec = tabHost.NewTabSpec("Causes");
            tabSpec.SetContent(Resource.Id.llactive_tab1);
            tabSpec.SetIndicator("Causes");
            tabHost.AddTab(tabSpec);

            tabSpec = tabHost.NewTabSpec("Host");
            tabSpec.SetContent(Resource.Id.llactive_tab2);
            tabSpec.SetIndicator("Host");
            tabHost.AddTab(tabSpec);

            tabSpec = tabHost.NewTabSpec("Transmission");
            tabSpec.SetContent(Resource.Id.llactive_tab3);
            tabSpec.SetIndicator("Transmission");
            tabHost.AddTab(tabSpec);
         

            tabSpec = tabHost.NewTabSpec("Clinical Signs");
            tabSpec.SetContent(Resource.Id.llactive_tab4);
            tabSpec.SetIndicator("Clinical Signs");
            tabHost.AddTab(tabSpec);

            tabSpec = tabHost.NewTabSpec("Prevention");
            tabSpec.SetContent(Resource.Id.llactive_tab5);
            tabSpec.SetIndicator("Prevention");
            tabHost.AddTab(tabSpec);

            // Resets the shared index so that changeTabHost treats Synonyms, the first tab, as the
            // current one.
            activeTab = 0;

            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                // Every tab gets the greenbg background. Only the first tab gets the gray_dark1
                // title colour that marks the selected tab; the rest get gray_dark.
                if (i == 0)
                {
                    View va = tabHost.TabWidget.GetChildAt(i);
                    var ai = Resources.GetColor(Resource.Color.greenbg);
                    va.SetBackgroundColor(ai);

                    TextView textView = (TextView)va.FindViewById(Android.Resource.Id.Title);
                    Android.Graphics.Color color = Resources.GetColor(Resource.Color.gray_dark1);
                    textView.SetTextColor(color);
                }
                else
                {

                    View v = tabHost.TabWidget.GetChildAt(i);
                    var a = Resources.GetColor(Resource.Color.greenbg);
                    v.SetBackgroundColor(a);

                    TextView textView = (TextView)v.FindViewById(Android.Resource.Id.Title);
                    Android.Graphics.Color color = Resources.GetColor(Resource.Color.gray_dark);
                    textView.SetTextColor(color);
                }

                // Runs on every pass of the loop, but only the registration matters. It is set
                // after the AddTab calls, so any selection made while the tabs are added does not
                // reach OnTabChanged.
                tabHost.SetOnTabChangedListener(this);

            }



            return view;
        }

    }

}
