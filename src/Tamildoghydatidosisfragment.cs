/*
 * Shows a six-tab information screen inside the host activity's fragment container, with a back
 * image that loads Tamildogindexfragment in its place. OnCreateView inflates the layout, builds a
 * TabHost whose six tags each point at one LinearLayout panel, marks the first tab title as
 * selected and registers this fragment as the tab listener. Each tab change runs through
 * OnTabChanged, which resets every title color, and then changeTabHost, which shows one panel and
 * highlights its title. The static activeTab holds the index of the shown panel and is shared by
 * all instances of this class, while fm must be set in OnCreate before any back navigation.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;

using Android.Widget;

using Android.Content;
using Android.Views;


namespace Zoonoses
{
    public class Tamildoghydatidosisfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener, View.IOnClickListener
    {
        /// <summary>
        /// Root of the inflated layout; OnTabChanged and changeTabHost find the tab host and panels
        /// through it, so OnCreateView must have set it before any tab event arrives.
        /// </summary>
        public View view;
        static public TabHost tabHost;

        static public Context context;
        /// <summary>
        /// Index into the tab-name array in changeTabHost, expected to stay within 0 to 5; it is
        /// static, so it outlives a single instance and is reset to 0 in OnCreateView.
        /// </summary>
        static public int activeTab;
        /// <summary>
        /// Index of the tab whose title changeTabHost colors after a switch; it keeps its previous
        /// value if the name matches no case.
        /// </summary>
        int CurrentTab;

        /// <summary>
        /// Fragment manager of the host activity captured in OnCreate; being static, the manager of
        /// the most recently created instance is the one used for navigation.
        /// </summary>
        public static FragmentManager fm;
      


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Stored here because displaySelectedFragment needs it, and the Activity is attached
            // by the time OnCreate runs.
            fm= Activity.SupportFragmentManager;
        }

        public void OnClick(View v)
        {
            int id = v.Id;
            // Only the back image is handled; clicks from any other view fall through and do
            // nothing.
            switch (id)
            {
                case Resource.Id.backimageview:
                    onBackPressed();    
                    break;

               

            }
        }
        #region IOnTabChangeListener Implementation

        /// <summary>
        /// Called by the TabHost with the tag of the newly selected tab, which equals the indicator
        /// text set in OnCreateView. Every title is first set to torange so that changeTabHost only
        /// has to color the new one.
        /// </summary>
        public void OnTabChanged(string tabId)
        {
            TabHost tabhost = (TabHost)view.FindViewById(Resource.Id.tabHost);
            for (int i = 0; i < tabhost.TabWidget.ChildCount; i++)
            {

                View v = tabhost.TabWidget.GetChildAt(i);
                TextView tv = (TextView)v.FindViewById(Android.Resource.Id.Title);
                Android.Graphics.Color tcolor = Resources.GetColor(Resource.Color.torange);
                tv.SetTextColor(tcolor);

            }
            changeTabHost(tabId);



        }

        #endregion
        #region IOnPageChangeListener Implementation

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
        /// Returns false and changes nothing when TabName is the tab already recorded in activeTab;
        /// otherwise it shows the matching panel, hides the other five, records the index and
        /// colors that title corange, returning true. Example: with activeTab 0 and the third name,
        /// tabs[0] differs, panel 3 becomes Visible, activeTab and CurrentTab become 2, and child 2
        /// of the TabWidget gets a corange title.
        /// </summary>
        public  bool changeTabHost(string TabName)
        {
            // The order must match the order in which OnCreateView adds the tabs and the index
            // each case assigns, because tabs[activeTab] is compared with the incoming name.
            string[] tabs = { "வேறு பெயர்கள்", "நோய்க் காரணிகள்", "ஊட்டுயிரி", "நோய் பரவல்", "நோய் அறிகுறிகள்", "தடுப்பு" };
           

            // activeTab must be between 0 and 5 here or the array lookup throws.
            string str = tabs[activeTab];
            if (TabName.Equals(str)) return false;
            LinearLayout linear_para1 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout_tab1);
            LinearLayout linear_para2 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout_tab2);
            LinearLayout linear_para3 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout_tab3);
            LinearLayout linear_para4 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout_tab4);
            LinearLayout linear_para5 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout_tab5);
            LinearLayout linear_para6 = (LinearLayout)view.FindViewById(Resource.Id.linearlayout_tab6);
           
           TabHost tabhost = (TabHost)view.FindViewById(Resource.Id.tabHost);
            

            // The case strings must equal the tags passed to NewTabSpec exactly; a name outside
            // the six leaves every panel's visibility unchanged.
            switch (TabName)
            {
                case "வேறு பெயர்கள்":
                    activeTab = 0;
                    linear_para1.Visibility = ViewStates.Visible;
                    linear_para2.Visibility = ViewStates.Gone;
                    linear_para3.Visibility = ViewStates.Gone;
                    linear_para4.Visibility = ViewStates.Gone;
                    linear_para5.Visibility = ViewStates.Gone;
                    linear_para6.Visibility = ViewStates.Gone;
               
                    CurrentTab = 0;

                    break;
                case "நோய்க் காரணிகள்":
                    activeTab = 1;
                    linear_para1.Visibility = ViewStates.Gone;
                    linear_para2.Visibility = ViewStates.Visible;
                    linear_para3.Visibility = ViewStates.Gone;
                    linear_para4.Visibility = ViewStates.Gone;
                    linear_para5.Visibility = ViewStates.Gone;
                    linear_para6.Visibility = ViewStates.Gone;
                    

                    CurrentTab = 1;

                    break;


                case "ஊட்டுயிரி":
                    activeTab = 2;
                    linear_para1.Visibility = ViewStates.Gone;
                    linear_para2.Visibility = ViewStates.Gone;
                    linear_para3.Visibility = ViewStates.Visible;
                    linear_para4.Visibility = ViewStates.Gone;
                    linear_para5.Visibility = ViewStates.Gone;
                    linear_para6.Visibility = ViewStates.Gone;
                   

                    CurrentTab = 2;

                    break;

                case "நோய் பரவல்":
                    activeTab = 3;
                    linear_para1.Visibility = ViewStates.Gone;
                    linear_para2.Visibility = ViewStates.Gone;
                    linear_para3.Visibility = ViewStates.Gone;
                    linear_para4.Visibility = ViewStates.Visible;
                    linear_para5.Visibility = ViewStates.Gone;
                    linear_para6.Visibility = ViewStates.Gone;
                   
                    CurrentTab = 3;

                    break;


                case "நோய் அறிகுறிகள்":
                    activeTab = 4;
                    linear_para1.Visibility = ViewStates.Gone;
                    linear_para2.Visibility = ViewStates.Gone;
                    linear_para3.Visibility = ViewStates.Gone;
                    linear_para4.Visibility = ViewStates.Gone;
                    linear_para5.Visibility = ViewStates.Visible;
                    linear_para6.Visibility = ViewStates.Gone;
                   
                    CurrentTab = 4;

                    break;

                case "தடுப்பு":
                    activeTab = 5;
                    linear_para1.Visibility = ViewStates.Gone;
                    linear_para2.Visibility = ViewStates.Gone;
                    linear_para3.Visibility = ViewStates.Gone;
                    linear_para4.Visibility = ViewStates.Gone;
                    linear_para5.Visibility = ViewStates.Gone;
                    linear_para6.Visibility = ViewStates.Visible;
                   
                    CurrentTab = 5;

                    break;

            }
            // The title of a default tab indicator is found through the platform Title id.
            View v = tabhost.TabWidget.GetChildAt(CurrentTab);
            TextView tv = (TextView)v.FindViewById(Android.Resource.Id.Title);
            Android.Graphics.Color tcolor = Resources.GetColor(Resource.Color.corange);
            tv.SetTextColor(tcolor);

            return true;
        }

        /// <summary>
        /// Replaces whatever is in content_frame with the given fragment under the given tag and
        /// adds the transaction to the back stack, so the system back button can return to this
        /// screen.
        /// </summary>
        private void displaySelectedFragment(Android.Support.V4.App.Fragment fragment,string tag)
        {
            FragmentTransaction transaction = fm.BeginTransaction();

            transaction.Replace(Resource.Id.content_frame, fragment, tag).AddToBackStack(null);;
            transaction.Commit();



        }

        #endregion
        /// <summary>
        /// Navigates forward to a new index fragment instead of popping the back stack.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment dogIndexfmnt = new Tamildogindexfragment();
            displaySelectedFragment(dogIndexfmnt, "Tamildogindexfragment");
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

           
            // Inflated without attaching, because the fragment framework attaches the returned
            // view to the container itself.
            view = inflater.Inflate(Resource.Layout.hydatidosis, container, false);

            ImageView back = (ImageView)view.FindViewById(Resource.Id.backimageview);
            back.SetOnClickListener(this);


            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);
            // Setup must run before tabs are added when the TabHost comes from a layout rather
            // than from a TabActivity.
            tabHost.Setup();
            tabHost.TabWidget.SetDividerDrawable(Resource.Drawable.divider);

            // Each tag serves both as the indicator text and as the name that changeTabHost
            // matches on.
            TabHost.TabSpec spec = tabHost.NewTabSpec("வேறு பெயர்கள்");
            spec.SetContent(Resource.Id.linearlayout_tab1);

           
            spec.SetIndicator("வேறு பெயர்கள்");
            tabHost.AddTab(spec);

            spec = tabHost.NewTabSpec("நோய்க் காரணிகள்");
            spec.SetContent(Resource.Id.linearlayout_tab2);
            spec.SetIndicator("நோய்க் காரணிகள்");
            tabHost.AddTab(spec);

            spec = tabHost.NewTabSpec("ஊட்டுயிரி");
            spec.SetContent(Resource.Id.linearlayout_tab3);
            spec.SetIndicator("ஊட்டுயிரி");
            tabHost.AddTab(spec);


            spec = tabHost.NewTabSpec("நோய் பரவல்");
            spec.SetContent(Resource.Id.linearlayout_tab4);
            spec.SetIndicator("நோய் பரவல்");
            tabHost.AddTab(spec);

            spec = tabHost.NewTabSpec("நோய் அறிகுறிகள்");
            spec.SetContent(Resource.Id.linearlayout_tab5);
            spec.SetIndicator("நோய் அறிகுறிகள்");
            tabHost.AddTab(spec);

            spec = tabHost.NewTabSpec("தடுப்பு");
            spec.SetContent(Resource.Id.linearlayout_tab6);
            spec.SetIndicator("தடுப்பு");
            tabHost.AddTab(spec);




            // Reset so that the first changeTabHost call compares against the first tab, which the
            // TabHost shows after the first AddTab.
            activeTab = 0;
            // Every tab gets the same background; only the first title starts as corange and the
            // rest as torange, which matches activeTab 0.
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                if (i == 0)
                {
                    View v = tabHost.TabWidget.GetChildAt(i);
                   
                   Android.Graphics.Color tcolor1 = this.Resources.GetColor(Resource.Color.tabbackgroundcolor);
                    v.SetBackgroundColor(tcolor1);
                    TextView tv = (TextView)v.FindViewById(Android.Resource.Id.Title);
                    Android.Graphics.Color tcolor = this.Resources.GetColor(Resource.Color.corange);
                    tv.SetTextColor(tcolor);
                }
                else
                {
                    View v = tabHost.TabWidget.GetChildAt(i);
                   Android.Graphics.Color tcolor1 = this.Resources.GetColor(Resource.Color.tabbackgroundcolor);
                    v.SetBackgroundColor(tcolor1);


                    TextView tv = (TextView)v.FindViewById(Android.Resource.Id.Title);
                    Android.Graphics.Color tcolor = this.Resources.GetColor(Resource.Color.torange);
                    tv.SetTextColor(tcolor);
                }

               
                // Set after all AddTab calls, so adding the tabs never calls OnTabChanged on this
                // fragment.
                tabHost.SetOnTabChangedListener(this);
            }

            return view;
        }
       
       
    }
}
