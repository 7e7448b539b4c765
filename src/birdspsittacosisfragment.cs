/*
 * Shows the Resource.Layout.birdspsittacosis screen as a fragment with six tabbed text sections
 * and a back arrow. OnCreateView inflates the layout, adds the six tabs in a fixed order, and
 * colours the first tab's title as selected. A tab pick reaches OnTabChanged, which greys every
 * title and gives the tab's tag to changeTabHost; that method shows only the matching section and
 * whitens its title. The selected index lives in the static activeTab, shared across all instances
 * of this class and reset to 0 whenever a view is built. The back arrow shows a new
 * birdsindexfragment through the fragment manager saved in OnCreate, so OnCreate must precede any
 * navigation.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Zoonoses;
using Android.Content;
using System.Timers;
using Android.Graphics;
using Android.Support.V4.View;

namespace Zoonoses
{
    /// <summary>
    /// Serves as its own listener for the back arrow click and for tab changes; the instance fields
    /// keep the inflated view and the highlighted tab position for that view.
    /// </summary>
    public class birdspsittacosisfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener, View.IOnClickListener
    {
        public View view;
        public static TabHost tabHost;
        public static Context context;
        /// <summary>
        /// Index of the shown section within the tabs array of changeTabHost; being static it holds
        /// one value across all instances, and OnCreateView returns it to 0 on every inflation.
        /// </summary>
        public static int activeTab;
        /// <summary>
        /// Tab widget child position whose title changeTabHost whitens; every matching case sets it
        /// equal to activeTab, but unlike activeTab it is per instance.
        /// </summary>
        private int CurrentTab;

        /// <summary>
        /// Taken from the host activity in OnCreate and read by displaySelectedFragment; as a
        /// static field it ends up holding the manager from the last instance created.
        /// </summary>
        public static FragmentManager fm;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Activity can be read here because OnCreate runs once the fragment is attached to its
            // activity.
            fm = Activity.SupportFragmentManager;
        }

        public void OnClick(View v)
        {
            // OnCreateView registers only the back arrow with this listener, so other ids reach
            // the empty default.
            switch (v.Id)
            {
                case Resource.Id.back:
                    onBackPressed();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets the tag of the chosen tab; every title is first set to the plain colour so that
        /// only the one changeTabHost whitens next is highlighted.
        /// </summary>
        public void OnTabChanged(string tabId)
        {
            // Found again in the inflated view on every call, which depends on OnCreateView having
            // run.
            var tabHost = view.FindViewById<TabHost>(Resource.Id.tabhost);
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                View child = tabHost.TabWidget.GetChildAt(i);
                TextView tv = child.FindViewById<TextView>(Android.Resource.Id.Title);
                Color color = Resources.GetColor(Resource.Color.TopbarPlainTxt);
                tv.SetTextColor(color);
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

        /// <summary>
        /// Shows only the section for the given tab tag, whitens its title and returns true, unless
        /// the tag equals the name at activeTab, in which case nothing changes and it returns
        /// false. Example: activeTab 3 and TabName "Prevention" compare "Transmission" with
        /// "Prevention", so the Prevention case sets activeTab and CurrentTab to 5, hides the other
        /// five layouts and whitens the sixth tab's title.
        /// </summary>
        public bool changeTabHost(string TabName)
        {
            // activeTab indexes this array and CurrentTab indexes the tab widget children, so this
            // order must equal both the indices the cases assign and the order OnCreateView adds
            // the tabs.
            string[] tabs = { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };
            // Valid only while activeTab is 0 to 5; each value assigned in this class is in that
            // range.
            string activeTabName = tabs[activeTab];
            if (TabName != activeTabName)
            {
                // The six section layouts are fetched together on every change so each can be
                // given its visibility explicitly.
                LinearLayout SynonymsLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.Synonyms);
                LinearLayout CausesLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.Causes);
                LinearLayout HostLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.Host);
                LinearLayout TransmissionLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.Transmission);
                LinearLayout ClinicalSignsLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.ClinicalSigns);
                LinearLayout PreventionLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.Prevention);
                TabHost tabhost = view.FindViewById<TabHost>(Resource.Id.tabhost);
                // Every case makes one section visible, hides the remaining five and stores its
                // index in activeTab and CurrentTab; the strings must equal the NewTabSpec tags
                // from OnCreateView, space in "Clinical Signs" included.
                switch (TabName)
                {
                    case "Synonyms":
                        activeTab = 0;
                        SynonymsLinearLayout.Visibility = ViewStates.Visible;
                        CausesLinearLayout.Visibility = ViewStates.Gone;
                        HostLinearLayout.Visibility = ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = ViewStates.Gone;
                        PreventionLinearLayout.Visibility = ViewStates.Gone; CurrentTab = 0;
                        break;
                    case "Causes":
                        activeTab = 1;
                        SynonymsLinearLayout.Visibility = ViewStates.Gone;
                        CausesLinearLayout.Visibility = ViewStates.Visible;
                        HostLinearLayout.Visibility = ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = ViewStates.Gone;
                        PreventionLinearLayout.Visibility = ViewStates.Gone;
                        CurrentTab = 1;
                        break;
                    case "Host":
                        activeTab = 2;
                        SynonymsLinearLayout.Visibility = ViewStates.Gone;
                        CausesLinearLayout.Visibility = ViewStates.Gone;
                        HostLinearLayout.Visibility = ViewStates.Visible;
                        TransmissionLinearLayout.Visibility = ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = ViewStates.Gone;
                        PreventionLinearLayout.Visibility = ViewStates.Gone; CurrentTab = 2;
                        break;
                    case "Transmission":
                        activeTab = 3;
                        SynonymsLinearLayout.Visibility = ViewStates.Gone;
                        CausesLinearLayout.Visibility = ViewStates.Gone;
                        HostLinearLayout.Visibility = ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = ViewStates.Visible;
                        ClinicalSignsLinearLayout.Visibility = ViewStates.Gone;
                        PreventionLinearLayout.Visibility = ViewStates.Gone;
                        CurrentTab = 3;
                        break;
                    case "Clinical Signs":
                        activeTab = 4;
                        SynonymsLinearLayout.Visibility = ViewStates.Gone;
                        CausesLinearLayout.Visibility = ViewStates.Gone;
                        HostLinearLayout.Visibility = ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = ViewStates.Visible;
                        PreventionLinearLayout.Visibility = ViewStates.Gone; CurrentTab = 4;
                        break;
                    case "Prevention":
                        activeTab = 5;
                        SynonymsLinearLayout.Visibility = ViewStates.Gone;
                        CausesLinearLayout.Visibility = ViewStates.Gone;
                        HostLinearLayout.Visibility = ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = ViewStates.Gone;
                        PreventionLinearLayout.Visibility = ViewStates.Visible; CurrentTab = 5;
                        break;
                }

                // The tab widget child at CurrentTab is the tab for the section just shown, so its
                // title is the one highlighted.
                View child = tabhost.TabWidget.GetChildAt(CurrentTab);
                TextView tv = child.FindViewById<TextView>(Android.Resource.Id.Title);
                Color color = Resources.GetColor(Resource.Color.TopbarWhiteTxt);
                tv.SetTextColor(color);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Puts the given fragment into content_frame and adds the transaction to the back stack
        /// unnamed, letting the system back action undo it; relies on fm from OnCreate.
        /// </summary>
        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment)
        {
            // add to backstack
            Android.Support.V4.App.FragmentTransaction fr = fm.BeginTransaction();
            fr.Replace(Resource.Id.content_frame, fragment).AddToBackStack(null);
            fr.Commit();
        }

        /// <summary>
        /// Adds a new birdsindexfragment on top of the back stack instead of popping it, so
        /// repeated back taps keep adding entries.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new birdsindexfragment();
            displaySelectedFragment(fragment);
        }

        /// <summary>
        /// Inflates without attaching to the container, as fragment views must be, then hooks up
        /// the back arrow and creates the tabs before returning the view shown by the fragment.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // use this to return your custom view for this Fragment
            view = inflater.Inflate(Resource.Layout.birdspsittacosis, container, false);

            ImageView back = view.FindViewById<ImageView>(Resource.Id.back);
            back.SetOnClickListener(this);

            TabHost tabhost = view.FindViewById<TabHost>(Resource.Id.tabhost);
            // A TabHost obtained through FindViewById needs Setup before AddTab can be called.
            tabhost.Setup();
            // The bg_bar mipmap is used as the divider between tab indicators.
            tabhost.TabWidget.SetDividerDrawable(Resource.Mipmap.bg_bar);

            // The tag is also the indicator text and the value passed to OnTabChanged; SetContent
            // ties the tab to the section layout the TabHost displays for it.
            TabHost.TabSpec spec = tabhost.NewTabSpec("Synonyms");
            spec.SetContent(Resource.Id.Synonyms);
            spec.SetIndicator("Synonyms");
            tabhost.AddTab(spec);

            spec = tabhost.NewTabSpec("Causes");
            spec.SetContent(Resource.Id.Causes);
            spec.SetIndicator("Causes");
            tabhost.AddTab(spec);

            spec = tabhost.NewTabSpec("Host");
            spec.SetContent(Resource.Id.Host);
            spec.SetIndicator("Host");
            tabhost.AddTab(spec);

            spec = tabhost.NewTabSpec("Transmission");
            spec.SetContent(Resource.Id.Transmission);
            spec.SetIndicator("Transmission");
            tabhost.AddTab(spec);

            spec = tabhost.NewTabSpec("Clinical Signs");
            spec.SetContent(Resource.Id.ClinicalSigns);
            spec.SetIndicator("Clinical Signs");
            tabhost.AddTab(spec);

            spec = tabhost.NewTabSpec("Prevention");
            spec.SetContent(Resource.Id.Prevention);
            spec.SetIndicator("Prevention");
            tabhost.AddTab(spec);

            // Resets the shared index so changeTabHost regards the first tab as shown, in line
            // with the first title being whitened below.
            activeTab = 0;
            // All tabs receive the top bar background; position 0 alone gets the white title and
            // the others the plain colour, the scheme OnTabChanged and changeTabHost keep
            // afterwards.
            for (int i = 0; i < tabhost.TabWidget.ChildCount; i++)
            {
                if (i == 0)
                {
                    View child = tabhost.TabWidget.GetChildAt(i);
                    Color tint = Resources.GetColor(Resource.Color.TopbarBg);
                    child.SetBackgroundColor(tint);
                    TextView tv = child.FindViewById<TextView>(Android.Resource.Id.Title);
                    Color color = Resources.GetColor(Resource.Color.TopbarWhiteTxt);
                    tv.SetTextColor(color);
                }
                else
                {
                    View child = tabhost.TabWidget.GetChildAt(i);
                    Color tint = Resources.GetColor(Resource.Color.TopbarBg);
                    child.SetBackgroundColor(tint);
                    TextView tv = child.FindViewById<TextView>(Android.Resource.Id.Title);
                    Color color = Resources.GetColor(Resource.Color.TopbarPlainTxt);
                    tv.SetTextColor(color);
                }

                // Registered only once every tab has been added, so creating the tabs does not
                // trigger OnTabChanged.
                tabhost.SetOnTabChangedListener(this);
            }
            return view;
        }
    }
}
