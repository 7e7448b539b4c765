/*
 * Shows a six-tab detail page with an image slider that advances on its own. OnCreateView inflates
 * the layout and binds each tab to one LinearLayout section. It colours the tab titles, fills a
 * ViewPager from pigViewPagerAdapter with one dot per page, and starts a one-second timer. When
 * the user picks a tab, OnTabChanged greys every title and changeTabHost shows the chosen section,
 * hides the other five, highlights its title and records its index in the static activeTab. Each
 * timer tick moves the pager on the UI thread, and OnPageSelected then moves the highlighted dot.
 * OnDestroyView stops the timer.
 */
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Content;
using System;
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Graphics;
using Android.Util;

namespace Zoonoses
{
    public class Tamilpigjapanesefragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener, View.IOnClickListener
    {


        public View view;
        public static TabHost tabHost;
        public static Context context;
        /// <summary>
        /// Index from 0 to 5 into the tab-name array in changeTabHost. Being static, it is shared
        /// by all instances of this class, and OnCreateView resets it to 0.
        /// </summary>
        public static int activeTab;

        private ViewPager viewPager;
        private LinearLayout sliderDotspanel;
        /// <summary>
        /// Equals the adapter's page count; dots holds one indicator per page, and dot i stands for
        /// page i.
        /// </summary>
        private int dotscount;
        private ImageView[] dots;

        /// <summary>
        /// Index of the tab widget child whose title changeTabHost turns white; it is always
        /// assigned together with activeTab.
        /// </summary>
        private int CurrentTab;
        /// <summary>
        /// Created and started in OnCreateView, stopped and disposed in OnDestroyView.
        /// </summary>
        private System.Timers.Timer timer;
        public static Android.Support.V4.App.FragmentManager fm;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            fm = Activity.SupportFragmentManager;
        }


        public void OnClick(View v)  // global onClick  
        {
            switch (v.Id)
            {
                case Resource.Id.backarrowImageView:
                    onBackPressed();
                    break;




            }

        }

        /// <summary>
        /// Resetting every title to softCol first leaves only the title that changeTabHost
        /// highlights afterwards showing in white.
        /// </summary>
        public void OnTabChanged(string tabId)
        {

            var tab = (TabHost)view.FindViewById(Resource.Id.tabHost);
            for (int i = 0; i < tab.TabWidget.ChildCount; i++)
            {
                View View1 = tab.TabWidget.GetChildAt(i);
                TextView textView = (TextView)View1.FindViewById(Android.Resource.Id.Title);
                var color = Resources.GetColor(Resource.Color.softCol); // Set the color again to avoid being active when a new tab is selected.
                textView.SetTextColor(color);
            }
            changeTabHost(tabId);
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {

        }

        // When two images scrolled, set active slider's dots image
        public void OnPageSelected(int position)
        {
            // Skips the update while Activity or its application context is null. Any exception
            // raised while repainting is caught and ignored, so the dots stay as far as they got.
            try
            {

                if (Activity != null && Activity.ApplicationContext != null)
                {

                    if (dotscount > 0)
                    {

                        // Every dot is painted unselected first, so the previously selected one is
                        // cleared without having to remember which it was.
                        for (int i = 0; i < dotscount; i++)
                        {

                            dots[i].SetImageDrawable(ContextCompat.GetDrawable(Activity.ApplicationContext, Resource.Drawable.nonselecteditem_dot));
                        }
                    }



                    // If dotscount is 0, dots is empty and this index throws, which the catch
                    // below absorbs.
                    dots[position].SetImageDrawable(ContextCompat.GetDrawable(Activity.ApplicationContext, Resource.Drawable.selecteditem_dot));

                }
            }
            catch (Exception ex)
            {

            }




        }
        public void OnPageScrollStateChanged(int state)
        {
        }


        /// <summary>
        /// Returns false without touching any view when TabName equals the name at activeTab, and
        /// true otherwise. Example: with activeTab 2, the third name returns false, while the
        /// fourth name sets activeTab and CurrentTab to 3 and shows only incidence.
        /// </summary>
        public bool changeTabHost(string TabName)
        {

            // The order must match the order in which OnCreateView adds the tabs, because
            // activeTab indexes this array and CurrentTab indexes the tab widget's children.
            String[] tabsNames = {"வேறு பெயர்கள்", "நோய்க் காரணிகள்", "ஊட்டுயிரி", "நோய் பரவல்", "நோய் அறிகுறிகள்", "தடுப்பு"};
            var currentTabName = tabsNames[activeTab];

            if (TabName == currentTabName) // Same Tab is pressed
                return false;

            var intro = (LinearLayout)view.FindViewById(Resource.Id.introduction);
            var cause = (LinearLayout)view.FindViewById(Resource.Id.cause);
            var host = (LinearLayout)view.FindViewById(Resource.Id.host);
            var incidence = (LinearLayout)view.FindViewById(Resource.Id.incidence);
            var symptoms = (LinearLayout)view.FindViewById(Resource.Id.symptoms);
            var prevention = (LinearLayout)view.FindViewById(Resource.Id.prevention);
            var tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);


            // A name that matches no case leaves the visibilities unchanged and keeps the old
            // CurrentTab, so the old tab's title is highlighted again.
            switch (TabName)
            {
                case "வேறு பெயர்கள்":
                    activeTab = 0;
                    intro.Visibility = ViewStates.Visible;
                    cause.Visibility = ViewStates.Gone;
                    host.Visibility = ViewStates.Gone;
                    incidence.Visibility = ViewStates.Gone;
                    symptoms.Visibility = ViewStates.Gone;
                    prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 0;
                    break;
                case "நோய்க் காரணிகள்":
                    activeTab = 1;
                    intro.Visibility = ViewStates.Gone;
                    cause.Visibility = ViewStates.Visible;
                    host.Visibility = ViewStates.Gone;
                    incidence.Visibility = ViewStates.Gone;
                    symptoms.Visibility = ViewStates.Gone;
                    prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 1;
                    break;
                case "ஊட்டுயிரி":
                    activeTab = 2;
                    intro.Visibility = ViewStates.Gone;
                    cause.Visibility = ViewStates.Gone;
                    host.Visibility = ViewStates.Visible;
                    incidence.Visibility = ViewStates.Gone;
                    symptoms.Visibility = ViewStates.Gone;
                    prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 2;
                    break;
                case "நோய் பரவல்":
                    activeTab = 3;
                    intro.Visibility = ViewStates.Gone;
                    cause.Visibility = ViewStates.Gone;
                    host.Visibility = ViewStates.Gone;
                    incidence.Visibility = ViewStates.Visible;
                    symptoms.Visibility = ViewStates.Gone;
                    prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 3;
                    break;
                case "நோய் அறிகுறிகள்":
                    activeTab = 4;
                    intro.Visibility = ViewStates.Gone;
                    cause.Visibility = ViewStates.Gone;
                    host.Visibility = ViewStates.Gone;
                    incidence.Visibility = ViewStates.Gone;
                    symptoms.Visibility = ViewStates.Visible;
                    prevention.Visibility = ViewStates.Gone;
                    CurrentTab = 4;
                    break;
                case "தடுப்பு":
                    activeTab = 5;
                    intro.Visibility = ViewStates.Gone;
                    cause.Visibility = ViewStates.Gone;
                    host.Visibility = ViewStates.Gone;
                    incidence.Visibility = ViewStates.Gone;
                    symptoms.Visibility = ViewStates.Gone;
                    prevention.Visibility = ViewStates.Visible;
                    CurrentTab = 5;
                    break;

            }

            // Works because each tab's child index in the widget equals the number its case
            // assigns.
            View tabView = tabHost.TabWidget.GetChildAt(CurrentTab);
            TextView tvc = (TextView)tabView.FindViewById(Android.Resource.Id.Title);
            var color = Resources.GetColor(Resource.Color.flip_white); // set the color again to avoid being disabled when new tab is selected.
            tvc.SetTextColor(color);


            return true;
        }

        /// <summary>
        /// Same replace-and-push transaction as on the index page, through the static manager set
        /// in OnCreate.
        /// </summary>
        private void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string tag)
        {

            var fragmentTransaction = fm.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment, tag);
            fragmentTransaction.AddToBackStack(null);
            fragmentTransaction.Commit();



        }
        /// <summary>
        /// Goes back by pushing a new index fragment onto the back stack, not by popping the stack.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new Tamilpigindexfragment();
            displaySelectedFragment(fragment, "Tamilpigindexfragment");
        }



        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.pigjapaneselayout, container, false);

            ImageView backArrowImageView = (ImageView)view.FindViewById(Resource.Id.backarrowImageView);
            backArrowImageView.SetOnClickListener(this);


            TabHost tabHost = (TabHost)view.FindViewById(Resource.Id.tabHost);
            tabHost.Setup(); // important, setup the TabHost before accessing the views inside the tab            
            // Sets the drawable shown between the tab indicators.
            tabHost.TabWidget.SetDividerDrawable(Resource.Drawable.tabdiiv);
            // Tag and indicator text are the same string for each tab. OnTabChanged receives the
            // tag, so the case labels in changeTabHost must match these tags exactly.
            TabHost.TabSpec tab1 = tabHost.NewTabSpec("வேறு பெயர்கள்");
            tab1.SetContent(Resource.Id.introduction);
            tab1.SetIndicator("வேறு பெயர்கள்");
            tabHost.AddTab(tab1);

            TabHost.TabSpec tab2 = tabHost.NewTabSpec("நோய்க் காரணிகள்");
            tab2.SetContent(Resource.Id.cause);
            tab2.SetIndicator("நோய்க் காரணிகள்");
            tabHost.AddTab(tab2);



            TabHost.TabSpec tab3 = tabHost.NewTabSpec("ஊட்டுயிரி");
            tab3.SetContent(Resource.Id.host);
            tab3.SetIndicator("ஊட்டுயிரி");
            tabHost.AddTab(tab3);


            TabHost.TabSpec tab4 = tabHost.NewTabSpec("நோய் பரவல்");
            tab4.SetContent(Resource.Id.incidence);
            tab4.SetIndicator("நோய் பரவல்");
            tabHost.AddTab(tab4);



            TabHost.TabSpec tab5 = tabHost.NewTabSpec("நோய் அறிகுறிகள்");
            tab5.SetContent(Resource.Id.symptoms);
            tab5.SetIndicator("நோய் அறிகுறிகள்");
            tabHost.AddTab(tab5);


            TabHost.TabSpec tab6 = tabHost.NewTabSpec("தடுப்பு");
            tab6.SetContent(Resource.Id.prevention);
            tab6.SetIndicator("தடுப்பு");
            tabHost.AddTab(tab6);


            // The first tab added is the current one, and changeTabHost compares against activeTab
            // to detect a repeat press.
            activeTab = 0;
            //background Colour
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                // Every tab gets the himClr background; only the first tab's title starts white
                // and the rest start softCol.
                if (i == 0)
                {
                    View tab = tabHost.TabWidget.GetChildAt(i);
                    var col = Resources.GetColor(Resource.Color.himClr);
                    tab.SetBackgroundColor(col);

                    TextView tv = (TextView)tab.FindViewById(Android.Resource.Id.Title);
                    var color1 = Resources.GetColor(Resource.Color.flip_white);
                    tv.SetTextColor(color1);

                }
                else
                {
                    View tab = tabHost.TabWidget.GetChildAt(i);
                    var col = Resources.GetColor(Resource.Color.himClr);
                    tab.SetBackgroundColor(col);
                    TextView tv = (TextView)tab.FindViewById(Android.Resource.Id.Title);
                    var color2 = Resources.GetColor(Resource.Color.softCol);
                    tv.SetTextColor(color2);
                }

                // Repeated on each pass of the loop; each call registers this same fragment again.
                tabHost.SetOnTabChangedListener(this);

            }




            viewPager = (ViewPager)view.FindViewById(Resource.Id.jappager);
            sliderDotspanel = (LinearLayout)view.FindViewById(Resource.Id.SliderDots);

            // dotscount is read from this adapter's Count, so the number of dots follows the
            // number of slider pages.
            pigViewPagerAdapter viewPagerAdapter = new pigViewPagerAdapter(Activity);

            viewPager.Adapter = viewPagerAdapter;
            dotscount = viewPagerAdapter.Count;
            dots = new ImageView[dotscount];

            for (int i = 0; i < dotscount; i++)
            {

                dots[i] = new ImageView(Activity);
                dots[i].SetImageDrawable(ContextCompat.GetDrawable(Activity.ApplicationContext, Resource.Drawable.nonselecteditem_dot));

                LinearLayout.LayoutParams _params = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // SetMargins takes pixels: 8 on the left and 8 on the right of each dot, none
                // above or below.
                _params.SetMargins(8, 0, 8, 0);
                sliderDotspanel.AddView(dots[i], _params);
            }

            // The pager opens on page 0, so the first dot starts selected; this throws if the
            // adapter has no pages.
            dots[0].SetImageDrawable(ContextCompat.GetDrawable(Activity.ApplicationContext, Resource.Drawable.selecteditem_dot));

            viewPager.AddOnPageChangeListener(this);

            ////animating image slider

            timer = new System.Timers.Timer();
            // Ticks every 1000 ms, and setting Enabled starts it. Elapsed runs on a worker thread,
            // which is why the pager is moved inside RunOnUiThread.
            timer.Interval = 1000;
            timer.Enabled = true;
            // Captured by the closure, so it survives between ticks; it counts on its own and does
            // not follow manual swipes.
            int page = 0;

            timer.Elapsed += delegate
            {


                Activity.RunOnUiThread(() =>

                    {
                        // Wraps at the last page: with Count 3, page runs 1, 2, 0, 1 and so on.
                        if (page < viewPager.Adapter.Count - 1)
                        {
                            page++;
                        }
                        else
                        {
                            page = 0;
                        }

                    // Smooth-scrolls to the page; the resulting OnPageSelected call moves the
                    // highlighted dot.
                    viewPager.SetCurrentItem(page, true);

                });


            };

            return view;


        }

        /// <summary>
        /// Stopping the timer ends the ticks that would otherwise keep driving viewPager after its
        /// views are gone; Dispose releases the timer.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            timer.Stop();
            timer.Dispose();
        }

    }
}
