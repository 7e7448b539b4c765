/*
 * Shows a detail screen whose only control is a back icon; tapping it swaps the shared content
 * frame back to a new cattleindexfragment through the activity's support fragment manager.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

namespace Zoonoses
{
    public class cattledetailfragment : Android.Support.V4.App.Fragment, View.IOnClickListener
    {
        View view;
        public Context context;
        /// <summary>
        /// Static, so every instance shares it; OnCreate overwrites it with the current activity's
        /// manager, and displaySelectedFragment needs that to have run first.
        /// </summary>
        public static Android.Support.V4.App.FragmentManager fm;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            fm = Activity.SupportFragmentManager;
        }
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            this.context = context;

        }
        public override void OnDetach()
        {
            base.OnDetach();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to
            // container itself.
            view = inflater.Inflate(Resource.Layout.cattledetail, container, false);
            var back_icon = (ImageView)view.FindViewById(Resource.Id.back_icon);
            back_icon.SetOnClickListener(this);
            return view;
        }
        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.back_icon:
                    onBackPressed();
                    break;
            }
        }
        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string tag)
        {
            Android.Support.V4.App.FragmentTransaction fragmentTransaction = fm.BeginTransaction();
            // Replace removes whatever fragment occupies content_frame; no back-stack entry is
            // recorded, so the system back action does not return to this screen.
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment, tag);
            fragmentTransaction.Commit();
        }
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new cattleindexfragment();
            displaySelectedFragment(fragment, "cattleindexfragment");
        }

    }
}
