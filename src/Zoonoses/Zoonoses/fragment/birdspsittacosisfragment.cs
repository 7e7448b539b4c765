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
    public class birdspsittacosisfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener, View.IOnClickListener
    {
        public static View view;
        public static TabHost tabHost;
        public static Context context;
        public static int activeTab;
        private int CurrentTab;

        public static FragmentManager fm;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            fm = this.Activity.SupportFragmentManager;
        }

        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.back:
                    onBackPressed();
                    break;
                default:
                    break;
            }
        }

        public void OnTabChanged(string tabId)
        {
            var tabHost = view.FindViewById<Android.Widget.TabHost>(Resource.Id.tabhost);
            for (int i = 0; i < tabHost.TabWidget.ChildCount; i++)
            {
                View child = tabHost.TabWidget.GetChildAt(i);
                Android.Widget.TextView tv = child.FindViewById<Android.Widget.TextView>(Android.Resource.Id.Title);
                Android.Graphics.Color color = Resources.GetColor(Resource.Color.TopbarPlainTxt);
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

        public bool changeTabHost(string TabName)
        {
            string[] arrays = { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };
            string getTabID = arrays[activeTab].ToString();
            if (TabName != getTabID)
            {
                LinearLayout SynonymsLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.Synonyms);
                LinearLayout CausesLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.Causes);
                LinearLayout HostLinearLayout = view.FindViewById<LinearLayout>((Resource.Id.Host));
                LinearLayout TransmissionLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.Transmission);
                LinearLayout ClinicalSignsLinearLayout = view.FindViewById<LinearLayout>((Resource.Id.ClinicalSigns));
                LinearLayout PreventionLinearLayout = view.FindViewById<LinearLayout>((Resource.Id.Prevention));
                TabHost tabhost = view.FindViewById<Android.Widget.TabHost>(Resource.Id.tabhost);
                switch (TabName)
                {
                    case "Synonyms":
                        activeTab = 0;
                        SynonymsLinearLayout.Visibility = Android.Views.ViewStates.Visible;
                        CausesLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        HostLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        PreventionLinearLayout.Visibility = Android.Views.ViewStates.Gone; CurrentTab = 0;
                        break;
                    case "Causes":
                        activeTab = 1;
                        SynonymsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        CausesLinearLayout.Visibility = Android.Views.ViewStates.Visible;
                        HostLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        PreventionLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        CurrentTab = 1;
                        break;
                    case "Host":
                        activeTab = 2;
                        SynonymsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        CausesLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        HostLinearLayout.Visibility = Android.Views.ViewStates.Visible;
                        TransmissionLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        PreventionLinearLayout.Visibility = Android.Views.ViewStates.Gone; CurrentTab = 2;
                        break;
                    case "Transmission":
                        activeTab = 3;
                        SynonymsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        CausesLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        HostLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = Android.Views.ViewStates.Visible;
                        ClinicalSignsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        PreventionLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        CurrentTab = 3;
                        break;
                    case "Clinical Signs":
                        activeTab = 4;
                        SynonymsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        CausesLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        HostLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = Android.Views.ViewStates.Visible;
                        PreventionLinearLayout.Visibility = Android.Views.ViewStates.Gone; CurrentTab = 4;
                        break;
                    case "Prevention":
                        activeTab = 5;
                        SynonymsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        CausesLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        HostLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        TransmissionLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        ClinicalSignsLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                        PreventionLinearLayout.Visibility = Android.Views.ViewStates.Visible; CurrentTab = 5;
                        break;
                }

                View child = tabhost.TabWidget.GetChildAt(CurrentTab);
                Android.Widget.TextView tv = child.FindViewById<Android.Widget.TextView>(Android.Resource.Id.Title);
                Android.Graphics.Color color = Resources.GetColor(Resource.Color.TopbarWhiteTxt);
                tv.SetTextColor(color);

                return true;
            }

            return false;
        }

        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment)
        {
            // add to backstack
            Android.Support.V4.App.FragmentTransaction fr = fm.BeginTransaction();
            fr.Replace(Resource.Id.content_frame, fragment).AddToBackStack(null);
            fr.Commit();
        }

        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new birdsindexfragment();
            displaySelectedFragment(fragment);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // use this to return your custom view for this Fragment
            view = inflater.Inflate(Resource.Layout.birdspsittacosis, container, false);

            ImageView back = view.FindViewById<ImageView>(Resource.Id.back);
            back.SetOnClickListener(this);

            Android.Widget.TabHost tabhost = view.FindViewById<Android.Widget.TabHost>(Resource.Id.tabhost);
            tabhost.Setup();
            tabhost.TabWidget.SetDividerDrawable(Resource.Mipmap.bg_bar);

            Android.Widget.TabHost.TabSpec Synonyms = tabhost.NewTabSpec("Synonyms");
            Synonyms.SetContent(Resource.Id.Synonyms);
            Synonyms.SetIndicator("Synonyms");
            tabhost.AddTab(Synonyms);

            Synonyms = tabhost.NewTabSpec("Causes");
            Synonyms.SetContent(Resource.Id.Causes);
            Synonyms.SetIndicator("Causes");
            tabhost.AddTab(Synonyms);

            Synonyms = tabhost.NewTabSpec("Host");
            Synonyms.SetContent(Resource.Id.Host);
            Synonyms.SetIndicator("Host");
            tabhost.AddTab(Synonyms);

            Synonyms = tabhost.NewTabSpec("Transmission");
            Synonyms.SetContent(Resource.Id.Transmission);
            Synonyms.SetIndicator("Transmission");
            tabhost.AddTab(Synonyms);

            Synonyms = tabhost.NewTabSpec("Clinical Signs");
            Synonyms.SetContent(Resource.Id.ClinicalSigns);
            Synonyms.SetIndicator("Clinical Signs");
            tabhost.AddTab(Synonyms);

            Synonyms = tabhost.NewTabSpec("Prevention");
            Synonyms.SetContent(Resource.Id.Prevention);
            Synonyms.SetIndicator("Prevention");
            tabhost.AddTab(Synonyms);

            activeTab = 0;
            for (int i = 0; i < tabhost.TabWidget.ChildCount; i++)
            {
                if (i == 0)
                {
                    View getTabID = tabhost.TabWidget.GetChildAt(i);
                    Android.Graphics.Color tint = Resources.GetColor(Resource.Color.TopbarBg);
                    getTabID.SetBackgroundColor(tint);
                    Android.Widget.TextView tv = getTabID.FindViewById<Android.Widget.TextView>(Android.Resource.Id.Title);
                    Android.Graphics.Color color = Resources.GetColor(Resource.Color.TopbarWhiteTxt);
                    tv.SetTextColor(color);
                }
                else
                {
                    View child = tabhost.TabWidget.GetChildAt(i);
                    Android.Graphics.Color tint = Resources.GetColor(Resource.Color.TopbarBg);
                    child.SetBackgroundColor(tint);
                    Android.Widget.TextView tv = child.FindViewById<Android.Widget.TextView>(Android.Resource.Id.Title);
                    Android.Graphics.Color color = Resources.GetColor(Resource.Color.TopbarPlainTxt);
                    tv.SetTextColor(color);
                }

                tabhost.SetOnTabChangedListener(this);
            }
            return view;
        }
    }
}
