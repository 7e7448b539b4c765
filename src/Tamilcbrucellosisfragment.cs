/*
 * Presents the tamilcbrucellosis layout as six Tamil-labelled tabs, with a back image that opens a
 * new Tamilcattleindexfragment. OnCreateView binds the tabs in order to containers tab0, tab1,
 * tab4, tab5, tab8 and tab9. It gives every tab a grey_high background and labels the first
 * red_medium and the rest red_low. OnTabChanged dims all labels to red_low and passes the tab name
 * to changeTabHost, which shows the matching container, stores its position in the static
 * activeTab and highlights the label red_medium. Transactions use the fragment manager cached in
 * OnCreate and go onto the back stack.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;

namespace Zoonoses
{
    /// <summary>
    /// The page-change callbacks are empty; only the tabs and the back image drive this screen.
    /// </summary>
    public class Tamilcbrucellosisfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, Android.Support.V4.View.ViewPager.IOnPageChangeListener, Android.Views.View.IOnClickListener
    {
        /// <summary>
        /// Inflated root that every lookup in OnTabChanged and changeTabHost goes through, so
        /// OnCreateView must run first.
        /// </summary>
        public View view;

        public static TabHost tabHost;
        public static Context context;
        /// <summary>
        /// Position 0 to 5 of the selected tab, used as an index into the label array. It is static
        /// and therefore shared across instances, and OnCreateView resets it to 0 after adding
        /// tabs.
        /// </summary>
        public static int activeTab;
        /// <summary>
        /// Child index of the label to highlight. Only a matching case sets it, so it keeps its old
        /// value otherwise.
        /// </summary>
        private int CurrentTab;
        public static Android.Support.V4.App.FragmentManager fm;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Cached here so displaySelectedFragment has a manager before any click can arrive.
            fm = base.Activity.SupportFragmentManager;
        }

        public void OnClick(View v)
        {
            //What to do if button get pressed

            int viewId = v.Id;
            {
                //switch button dan id dia
                switch (viewId)
                {
                    // imageViewback is the only id acted on; other views are ignored.
                    case Resource.Id.imageViewback:
                        onBackPressed(); break;

              
                }
            }

        }

        public void OnTabChanged(string tabId)
        {
            TabHost host1 = (TabHost)view.FindViewById(Resource.Id.tabHost);


            // Dims every label to red_low so the red_medium highlight set by changeTabHost lands
            // on exactly one tab.
            for (int i = 0; i < host1.TabWidget.ChildCount; i++)
            {
                var tabview = host1.TabWidget.GetChildAt(i);
                TextView tv = (TextView)tabview.FindViewById(Android.Resource.Id.Title);

                Color color = Resources.GetColor(Resource.Color.red_low);

                tv.SetTextColor(color);

            }
            this.changeTabHost(tabId);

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
        /// Compares TabName with the label at activeTab and returns false with no changes when they
        /// match. Otherwise it shows one container, hides five, stores the position in activeTab
        /// and CurrentTab, colors that label red_medium and returns true. Example: from activeTab
        /// 0, choosing the third label sets both to 2 and makes tab4 the only visible container.
        /// </summary>
        public bool changeTabHost(string TabName)
        {
            // Must list labels in the AddTab order used in OnCreateView, because activeTab indexes
            // this array.
            var tamilTabs = new string[] { "வேறு பெயர்கள்", "நோய்க் காரணிகள்", "ஊட்டுயிரி", "நோய் பரவல்", "நோய் அறிகுறிகள்", "தடுப்பு" };

            var tamilTab = tamilTabs[activeTab];

            if (TabName == tamilTab)
                return false;

            // Container ids are not consecutive: positions 0 to 5 map to tab0, tab1, tab4, tab5,
            // tab8 and tab9, the same ids passed to SetContent.
            LinearLayout layout0 = view.FindViewById<LinearLayout>(Resource.Id.tab0);
            LinearLayout layout1 = view.FindViewById<LinearLayout>(Resource.Id.tab1);
            LinearLayout layout2 = view.FindViewById<LinearLayout>(Resource.Id.tab4);
            LinearLayout layout3 = view.FindViewById<LinearLayout>(Resource.Id.tab5);
            LinearLayout layout4 = view.FindViewById<LinearLayout>(Resource.Id.tab8);
            LinearLayout layout5 = view.FindViewById<LinearLayout>(Resource.Id.tab9);
            TabHost host = view.FindViewById<TabHost>(Resource.Id.tabHost);

            // Labels must equal the tab tags exactly; a name matching no case leaves all
            // visibilities unchanged.
            switch (TabName)
            {
                

                case "வேறு பெயர்கள்":
                    activeTab = 0;
                    layout0.Visibility = ViewStates.Visible;
                    layout1.Visibility = ViewStates.Gone;
                    layout2.Visibility = ViewStates.Gone;
                    layout3.Visibility = ViewStates.Gone;
                    layout4.Visibility = ViewStates.Gone;
                    layout5.Visibility = ViewStates.Gone;
                    CurrentTab = 0;
                    break;

                  
                case "நோய்க் காரணிகள்":
                    activeTab = 1;
                    layout0.Visibility = ViewStates.Gone;
                    layout1.Visibility = ViewStates.Visible;
                    layout2.Visibility = ViewStates.Gone;
                    layout3.Visibility = ViewStates.Gone;
                    layout4.Visibility = ViewStates.Gone;
                    layout5.Visibility = ViewStates.Gone;
                    CurrentTab = 1;
                    break;

                
                case "ஊட்டுயிரி":
                    activeTab = 2;
                    layout0.Visibility = ViewStates.Gone;
                    layout1.Visibility = ViewStates.Gone;
                    layout2.Visibility = ViewStates.Visible;
                    layout3.Visibility = ViewStates.Gone;
                    layout4.Visibility = ViewStates.Gone;
                    layout5.Visibility = ViewStates.Gone;
                    CurrentTab = 2;
                    break;

                case "நோய் பரவல்":
                    activeTab = 3;
                    layout0.Visibility = ViewStates.Gone;
                    layout1.Visibility = ViewStates.Gone;
                    layout2.Visibility = ViewStates.Gone;
                    layout3.Visibility = ViewStates.Visible;
                    layout4.Visibility = ViewStates.Gone;
                    layout5.Visibility = ViewStates.Gone;
                    CurrentTab = 3;
                    break;

                case "நோய் அறிகுறிகள்":
                    activeTab = 4;
                    layout0.Visibility = ViewStates.Gone;
                    layout1.Visibility = ViewStates.Gone;
                    layout2.Visibility = ViewStates.Gone;
                    layout3.Visibility = ViewStates.Gone;
                    layout4.Visibility = ViewStates.Visible;
                    layout5.Visibility = ViewStates.Gone;
                    CurrentTab = 4;
                    break;

                case "தடுப்பு":
                    activeTab = 5;
                    layout0.Visibility = ViewStates.Gone;
                    layout1.Visibility = ViewStates.Gone;
                    layout2.Visibility = ViewStates.Gone;
                    layout3.Visibility = ViewStates.Gone;
                    layout4.Visibility = ViewStates.Gone;
                    layout5.Visibility = ViewStates.Visible;
                    CurrentTab = 5;
                    break;
            }

            // Uses CurrentTab, which after an unmatched name still points at the earlier
            // selection.
            var tabview = host.TabWidget.GetChildAt(CurrentTab);

            // for set text color

            TextView tv = (TextView)tabview.FindViewById(Android.Resource.Id.Title);

            Color color1 = Resources.GetColor(Resource.Color.red_medium);

            tv.SetTextColor(color1);

            return true;
        }
        /// <summary>
        /// Replaces content_frame with the tagged fragment and adds the transaction to the back
        /// stack with no name.
        /// </summary>
        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string tag)
        {
            var transaction = fm.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment, tag);
            transaction.AddToBackStack(null);
            transaction.Commit();

        }

     


        /// <summary>
        /// Called only from OnClick. It creates a new index fragment rather than popping the back
        /// stack.
        /// </summary>
        public void onBackPressed()
        {
            var fragment = new Tamilcattleindexfragment();
            displaySelectedFragment(fragment, "Tamilcattleindexfragment");
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate the layout for this fragment

            view = inflater.Inflate(Resource.Layout.tamilcbrucellosis, container, false);
            //back button clickable
            var backbutton = (ImageView)view.FindViewById(Resource.Id.imageViewback);
            backbutton.SetOnClickListener(this);
            //TabHost1
            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost); // The activity TabHost

            // Must run before any tab is added to a TabHost taken from an inflated layout.
            tabHost.Setup();
            TabHost.TabSpec spec1;  //Reusable TabSpec for each tab

            tabHost.TabWidget.SetDividerDrawable(Resource.Drawable.tab_divider);

            // Tag and indicator use identical text, so the tabId OnTabChanged gets is the label
            // changeTabHost switches on.
            spec1 = tabHost.NewTabSpec("வேறு பெயர்கள்");//Create a new TabSpec using tab host
            spec1.SetContent(Resource.Id.tab0);                                 // Tab Content
            spec1.SetIndicator("வேறு பெயர்கள்");               // Tab Label
            tabHost.AddTab(spec1);                              // Add the TabSpec to the TabHost

            spec1 = tabHost.NewTabSpec("நோய்க் காரணிகள்");
            spec1.SetContent(Resource.Id.tab1);
            spec1.SetIndicator("நோய்க் காரணிகள்");
            tabHost.AddTab(spec1);

            spec1 = tabHost.NewTabSpec("ஊட்டுயிரி");
            spec1.SetContent(Resource.Id.tab4);
            spec1.SetIndicator("ஊட்டுயிரி");
            tabHost.AddTab(spec1);

            spec1 = tabHost.NewTabSpec("நோய் பரவல்");
            spec1.SetContent(Resource.Id.tab5);
            spec1.SetIndicator("நோய் பரவல்");
            tabHost.AddTab(spec1);

            spec1 = tabHost.NewTabSpec("நோய் அறிகுறிகள்");
            spec1.SetContent(Resource.Id.tab8);
            spec1.SetIndicator("நோய் அறிகுறிகள்");
            tabHost.AddTab(spec1);

            spec1 = tabHost.NewTabSpec("தடுப்பு");
            spec1.SetContent(Resource.Id.tab9);
            spec1.SetIndicator("தடுப்பு");
            tabHost.AddTab(spec1);

            // Set after the tabs are added so the first tab counts as active before any change
            // arrives.
            activeTab = 0;
            // Every tab gets the grey_high background; the first label is red_medium and the rest
            // red_low, matching activeTab 0.
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {

            	if (i == 0)
                {
                    var tabview = tabHost.TabWidget.GetChildAt(i);
                    Color colorBg = Resources.GetColor(Resource.Color.grey_high);
                    tabview.SetBackgroundColor(colorBg);
                    TextView tv1 = (TextView)tabview.FindViewById(Android.Resource.Id.Title);
                    Color color1 = Resources.GetColor(Resource.Color.red_medium);
                    tv1.SetTextColor(color1);
                }
                else

                {

                    var tabview = tabHost.TabWidget.GetChildAt(i);

                    Color colorBg = Resources.GetColor(Resource.Color.grey_high);
                    tabview.SetBackgroundColor(colorBg);

                    // for set text color
                    TextView tv = (TextView)tabview.FindViewById(Android.Resource.Id.Title);
                    Color color = Resources.GetColor(Resource.Color.red_low);
                    tv.SetTextColor(color);

                }
                // Attached once all tabs exist; each pass of the loop sets the same listener
                // again.
                tabHost.SetOnTabChangedListener(this);


            }
            return view;


        }

    }
}
