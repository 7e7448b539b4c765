/*
 * Shows the tamilcattledetail layout with a back icon. Tapping the icon replaces content_frame
 * with a new Tamilcattleindexfragment through the activity's support fragment manager, which
 * OnCreate caches in a static field.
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
    public class Tamilcattledetailfragment : Android.Support.V4.App.Fragment, Android.Views.View.IOnClickListener
    {
        private static View view;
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
            view = inflater.Inflate(Resource.Layout.tamilcattledetail, container, false);
            // The layout must contain back_icon, because the result is used directly to register
            // this fragment for clicks.
            ImageView backclick = view.FindViewById<ImageView>(Resource.Id.back_icon);
            backclick.SetOnClickListener(this);
            return view;
        }

        public void OnClick(View v)
        {
            // Only back_icon is handled; other ids do nothing.
            switch (v.Id)
            {
                case Resource.Id.back_icon:
                    {
                        onBackPressed();
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces content_frame with the fragment and tag but adds no back-stack entry, unlike
        /// the helper in the cattle index screen.
        /// </summary>
        void displaySelectedFragment(Fragment fragment, string tag)
        {
            FragmentTransaction transaction = fm.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment, tag);
            transaction.Commit();
        }

        /// <summary>
        /// Reached only from OnClick. It opens a fresh index fragment instead of popping the back
        /// stack.
        /// </summary>
        public void onBackPressed()
        {
            Fragment fragment = new Tamilcattleindexfragment();
            displaySelectedFragment(fragment, "Tamilcattleindexfragment");
        }


    }
}
