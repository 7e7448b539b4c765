/*
 * Index screen with one topic link: tapping the cattext label opens Tamilcattoxoplasmosisfragment,
 * and tapping the back image opens TamilHomeFragment. Both routes go through
 * displaySelectedFragment, which uses the fragment manager cached in OnCreate, so clicks work only
 * after OnCreate has run.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Zoonoses
{
    /// <summary>
    /// Serves as its own click listener; OnClick tells the two registered views apart by their
    /// resource id.
    /// </summary>
    public class Tamilcatindexfragment : Android.Support.V4.App.Fragment, Android.Views.View.IOnClickListener
    {
        private View view;
        public Context context;
        public static FragmentManager fm;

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
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.tamilcatindex, container, false);

            TextView cattext = view.FindViewById<TextView>(Resource.Id.cattext);
            // The same handler (this) serves both views; any other id reaching OnClick falls
            // through the switch and does nothing.
            cattext.SetOnClickListener(this);
            ImageView backclick = view.FindViewById<ImageView>(Resource.Id.backbtn);
            backclick.SetOnClickListener(this);
            return view;
        }

        public void OnClick(View v)
        {
            switch (v.Id)
            {

                case Resource.Id.cattext:
                    {
                        Fragment fragment1 = new Tamilcattoxoplasmosisfragment();
                        displaySelectedFragment(fragment1, "Tamilcattoxoplasmosisfragment");
                        break;
                    }

                case Resource.Id.backbtn:
                    {

                        onBackPressed();

                        break;
                    }
            }
        }

        /// <summary>
        /// Each replacement is added to the back stack without a name, so the system back button
        /// pops to the screen shown before it.
        /// </summary>
        void displaySelectedFragment(Fragment fragment, string Tag)
        {
            FragmentTransaction transaction = fm.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment, Tag).AddToBackStack(null);
            transaction.Commit();
        }

        /// <summary>
        /// Goes back by pushing a fresh TamilHomeFragment rather than popping the back stack, so
        /// every press adds one more back-stack entry.
        /// </summary>
        public void onBackPressed()
        {
            Fragment fragment = new TamilHomeFragment();
            displaySelectedFragment(fragment, "TamilHomeFragment");

        }
    }
}
