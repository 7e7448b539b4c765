/*
 * Shows the same six-section tabbed layout as the hydatidosis page, plus an image slider that
 * advances on its own. OnCreateView inflates the layout, builds the tabs and colors the first as
 * selected. It then fills a ViewPager from dogViewPagerAdapter, adds one indicator dot per page,
 * and starts a one-second timer that moves the pager forward and wraps to the first page. Tab
 * changes go through OnTabChanged into changeTabHost, which shows one section and whitens its tab
 * title. Page changes go into OnPageSelected, which lights the matching dot. OnDestroyView stops
 * and disposes the timer, and the back button pushes a new dogindexfragment.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Timer = System.Timers.Timer;

namespace Zoonoses
{
    public class dogleptospirosisfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener, View.IOnClickListener
    {
        /// <summary>
        /// Root of the inflated layout. Tab handling looks up the tab host and section layouts
        /// through it, so it works only after OnCreateView.
        /// </summary>
        public View view;
        public static TabHost tabHost;
        public static Context context;

        /// <summary>
        /// Index 0 to 5 of the shown section. It is static, so all instances of this class share
        /// it, and OnCreateView resets it to 0. changeTabHost indexes its name array with it, so it
        /// must stay in that range.
        /// </summary>
        public static int activeTab;


        /// <summary>
        /// The pager, dot panel, page count and dots are all filled in OnCreateView, and both
        /// OnPageSelected and the timer read them.
        /// </summary>
        ViewPager viewPager;
        LinearLayout sliderDotspanel;
        /// <summary>
        /// Page count taken from the adapter; the dots array has exactly this many entries.
        /// </summary>
        int dotscount;
        ImageView[] dots;
        int CurrentTab;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a worker thread, which is why its handler hands
        /// the page step to the UI thread.
        /// </summary>
        Timer timer;


        /// <summary>
        /// Static, and assigned from the hosting activity in OnCreate. displaySelectedFragment uses
        /// it, so navigation works only after OnCreate.
        /// </summary>
        public static FragmentManager fm;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            fm = Activity.SupportFragmentManager;

        }
        public void OnClick(View v)
        {

            switch (v.Id)
            {
                case Resource.Id.btnBack:
                    onBackPressed();
                    break;

            }
        }

        /// <summary>
        /// TabHost calls this with the tag of the new tab. Every title is reset to black first, so
        /// only the one changeTabHost recolors ends up white.
        /// </summary>
        public void OnTabChanged(string tabId)
        {

            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabhost);

            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                var h = tabHost.TabWidget.GetChildAt(i);
                var tv = (TextView)h.FindViewById(Android.Resource.Id.Title);
                Color color = Resources.GetColor(Resource.Color.blacktxt);
                tv.SetTextColor(color);

            }
            changeTabHost(tabId);


        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        /// <summary>
        /// Marks the dot for the selected page. All dots revert to the inactive drawable, and then
        /// dots[position] gets the active one. Example with three pages: selecting position 2
        /// leaves dots 0 and 1 inactive and makes dot 2 active.
        /// </summary>
        public void OnPageSelected(int position)
        {
            try
            {
                // Skipped when the fragment is not attached, because the drawables are loaded
                // through the activity's application context.
                if (Activity != null && Activity.ApplicationContext != null)
                {
                    if (dotscount > 0)
                    {
                        for (int i = 0; i < dotscount; i++)
                        {
                            dots[i].SetImageDrawable(ContextCompat.GetDrawable(Activity.ApplicationContext, Resource.Drawable.nonactive_dot));
                        }

                    }
                    dots[position].SetImageDrawable(ContextCompat.GetDrawable(Activity.ApplicationContext, Resource.Drawable.active_dot));
                }



            }
            catch (Exception)
            {


            }
        }

        public void OnPageScrollStateChanged(int state)
        {
        }
        /// <summary>
        /// Returns false without changes when TabName is already the active section. Example: with
        /// activeTab 3, "Transmission" gives false. "Causes" shows only the Causes layout, sets
        /// activeTab and CurrentTab to 1 and whitens TabWidget child 1. The names must match the
        /// NewTabSpec tags in OnCreateView.
        /// </summary>
        public bool changeTabHost(string TabName)
        {

            String[] TabNames = { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };
            if (TabName == TabNames[activeTab])
            {
                return false;
            }

            LinearLayout Synonyms = (LinearLayout)view.FindViewById(Resource.Id.hydaSynonymsLayout);
            LinearLayout Causes = (LinearLayout)view.FindViewById(Resource.Id.hydaCausesLayout);
            LinearLayout Host = (LinearLayout)view.FindViewById(Resource.Id.hydaHostLayout);
            LinearLayout Transmision = (LinearLayout)view.FindViewById(Resource.Id.hydaTransmissionLayout);
            LinearLayout ClinicalSigns = (LinearLayout)view.FindViewById(Resource.Id.hydaClinicalLayout);
            LinearLayout Prevention = (LinearLayout)view.FindViewById(Resource.Id.hydaPreventionLayout);
            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabhost);
            // Exactly one of the six layouts becomes Visible and the rest Gone. An unmatched name
            // changes no layout and leaves CurrentTab at its previous value.
            switch (TabName)
            {

                case "Synonyms":
                    activeTab = 0;
                    Synonyms.Visibility = ViewStates.Visible;
                    Causes.Visibility = ViewStates.Gone;
                    Host.Visibility = ViewStates.Gone;
                    Transmision.Visibility = ViewStates.Gone;
                    ClinicalSigns.Visibility = ViewStates.Gone;
                    Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 0;
                    break;


                case "Causes":
                    activeTab = 1;
                    Synonyms.Visibility = ViewStates.Gone;
                    Causes.Visibility = ViewStates.Visible;
                    Host.Visibility = ViewStates.Gone;
                    Transmision.Visibility = ViewStates.Gone;
                    ClinicalSigns.Visibility = ViewStates.Gone;
                    Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 1;
                    break;
                case "Host":
                    activeTab = 2;
                    Synonyms.Visibility = ViewStates.Gone;
                    Causes.Visibility = ViewStates.Gone;
                    Host.Visibility = ViewStates.Visible;
                    Transmision.Visibility = ViewStates.Gone;
                    ClinicalSigns.Visibility = ViewStates.Gone;
                    Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 2;
                    break;
                case "Transmission":
                    activeTab = 3;
                    Synonyms.Visibility = ViewStates.Gone;
                    Causes.Visibility = ViewStates.Gone;
                    Host.Visibility = ViewStates.Gone;
                    Transmision.Visibility = ViewStates.Visible;
                    ClinicalSigns.Visibility = ViewStates.Gone;
                    Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 3;
                    break;
                case "Clinical Signs":
                    activeTab = 4;
                    Synonyms.Visibility = ViewStates.Gone;
                    Causes.Visibility = ViewStates.Gone;
                    Host.Visibility = ViewStates.Gone;
                    Transmision.Visibility = ViewStates.Gone;
                    ClinicalSigns.Visibility = ViewStates.Visible;
                    Prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 4;
                    break;
                case "Prevention":
                    activeTab = 5;
                    Synonyms.Visibility = ViewStates.Gone;
                    Causes.Visibility = ViewStates.Gone;
                    Host.Visibility = ViewStates.Gone;
                    Transmision.Visibility = ViewStates.Gone;
                    ClinicalSigns.Visibility = ViewStates.Gone;
                    Prevention.Visibility = ViewStates.Visible;
                    CurrentTab = 5;
                    break;

            }

            // CurrentTab is a position among the TabWidget children, which follow the AddTab
            // order.
            View tabs = tabHost.TabWidget.GetChildAt(CurrentTab);
            TextView tabtv = (TextView)tabs.FindViewById(Android.Resource.Id.Title);
            Color tabcolor = Resources.GetColor(Resource.Color.whitetxt);
            tabtv.SetTextColor(tabcolor);
            return true;



        }

        /// <summary>
        /// Replaces the content_frame fragment and records the transaction on the back stack so
        /// back can reverse it.
        /// </summary>
        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment)
        {
            var fragmentTransaction = fm.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment).AddToBackStack(null);
            fragmentTransaction.Commit();
        }
        /// <summary>
        /// This is not an activity override. It runs from the btnBack click and pushes a fresh
        /// index fragment instead of popping the back stack.
        /// </summary>
        public void onBackPressed()
        {

            Android.Support.V4.App.Fragment fragment = new dogindexfragment();
            displaySelectedFragment(fragment);



        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {




            //--------set inflater layout
            view = inflater.Inflate(Resource.Layout.dogleptospirosisdesign, container, false);
            var btnbackIndex = view.FindViewById<ImageView>(Resource.Id.btnBack);
            btnbackIndex.SetOnClickListener(this);



            //-------------tab host------------
            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabhost);
            // Setup must run before AddTab when the TabHost comes from an inflated layout.
            tabHost.Setup();

            tabHost.TabWidget.SetDividerDrawable(Resource.Drawable.tabwidget_divider);

            TabHost.TabSpec spec;

            // Each tab's tag and indicator use the same string, and that tag is what OnTabChanged
            // receives. SetContent refers to a section layout inside this view.
            spec = tabHost.NewTabSpec("Synonyms");
            spec.SetContent(Resource.Id.hydaSynonymsLayout);
            spec.SetIndicator("Synonyms");
            tabHost.AddTab(spec);
            spec = tabHost.NewTabSpec("Causes");
            spec.SetContent(Resource.Id.hydaCausesLayout);
            spec.SetIndicator("Causes");
            tabHost.AddTab(spec);
            spec = tabHost.NewTabSpec("Host");
            spec.SetContent(Resource.Id.hydaHostLayout);
            spec.SetIndicator("Host");
            tabHost.AddTab(spec);
            spec = tabHost.NewTabSpec("Transmission");
            spec.SetContent(Resource.Id.hydaTransmissionLayout);
            spec.SetIndicator("Transmission");
            tabHost.AddTab(spec);
            spec = tabHost.NewTabSpec("Clinical Signs");
            spec.SetContent(Resource.Id.hydaClinicalLayout);
            spec.SetIndicator("Clinical Signs");
            tabHost.AddTab(spec);
            spec = tabHost.NewTabSpec("Prevention");
            spec.SetContent(Resource.Id.hydaPreventionLayout);
            spec.SetIndicator("Prevention");
            tabHost.AddTab(spec);

            // The listener is attached only after every tab is added, so the first tab's initial
            // selection never reaches changeTabHost. That is why activeTab and the first tab's
            // white title are set here by hand.
            activeTab = 0;
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                // All tabs get the gray background; only tab 0 gets white text.
                if (i == 0)
                {
                    View tabs = tabHost.TabWidget.GetChildAt(i);
                    Color bg = Resources.GetColor(Resource.Color.gray);
                    tabs.SetBackgroundColor(bg);
                    TextView tv = (TextView)tabs.FindViewById(Android.Resource.Id.Title);
                    Color color = Resources.GetColor(Resource.Color.whitetxt);
                    tv.SetTextColor(color);
                }
                else
                {
                    View tabs = tabHost.TabWidget.GetChildAt(i);
                    Color bg = Resources.GetColor(Resource.Color.gray);
                    tabs.SetBackgroundColor(bg);
                    TextView tv = (TextView)tabs.FindViewById(Android.Resource.Id.Title);
                    Color color = Resources.GetColor(Resource.Color.blacktxt);
                    tv.SetTextColor(color);
                }
                tabHost.SetOnTabChangedListener(this);
            }



            //---------------view pager--------------

            viewPager = view.FindViewById<ViewPager>(Resource.Id.viewpagerLepto);
            // The pager and the dot container are looked up in the freshly inflated view.
            sliderDotspanel = view.FindViewById<LinearLayout>(Resource.Id.SliderDotsLepto);

            var viewPagerAdapter = new dogViewPagerAdapter(Activity);
            viewPager.Adapter = viewPagerAdapter;

            // One dot per adapter page. Each dot is a new ImageView created in code and appended
            // to the panel in page order, so dots[i] matches page i.
            dotscount = viewPagerAdapter.Count;

            dots = new Android.Widget.ImageView[dotscount];

            for (int i = 0; i < dotscount; i++)
            {

                dots[i] = new Android.Widget.ImageView(Activity);
                dots[i].SetImageDrawable(ContextCompat.GetDrawable(Activity.ApplicationContext, Resource.Drawable.nonactive_dot));

                Android.Widget.LinearLayout.LayoutParams @params = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // SetMargins takes pixels, so each dot gets 8 px on its left and right and none
                // above or below.
                @params.SetMargins(8, 0, 8, 0);

                sliderDotspanel.AddView(dots[i], @params);
            }

            // The pager starts on page 0, so dot 0 is lit by hand; after that OnPageSelected keeps
            // the dots in step. This line reads dots[0], so the adapter must report at least one
            // page.
            dots[0].SetImageDrawable(ContextCompat.GetDrawable(Activity.ApplicationContext, Resource.Drawable.active_dot));
            viewPager.AddOnPageChangeListener(this);


            // The interval is in milliseconds, so 1000 gives one step per second. Setting Enabled
            // starts the timer right away.
            timer = new Timer();
            timer.Interval = 1000;
            timer.Enabled = true;
            // The Elapsed closure captures page, so its value persists between ticks and cycles
            // through 0 to Count-1. Example with Count 3: 0, 1, 2, 0, 1.
            int page = 0;
            timer.Elapsed += delegate
            {
                // Views may only be changed on the UI thread, so each tick posts the step there.
                // SetCurrentItem with true animates the move and triggers OnPageSelected, which
                // updates the dots.
                Activity.RunOnUiThread(() =>
                {
                    if (page < viewPager.Adapter.Count - 1)
                    {
                        page++;
                    }
                    else
                    {
                        page = 0;
                    }

                    viewPager.SetCurrentItem(page, true);
                });
            };



            return view;

        }

        /// <summary>
        /// Stops and disposes the timer when the view goes away, so later ticks no longer reach the
        /// pager. The next OnCreateView creates a new timer.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            timer.Stop();
            timer.Dispose();
        }

    }
}
