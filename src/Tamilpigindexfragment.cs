/*
 * Shows an index page with two tappable text entries and a back arrow. Tapping an entry swaps the
 * matching detail fragment into content_frame, and the back arrow swaps in TamilHomeFragment.
 * OnCreate stores the activity's support fragment manager in a static field that
 * displaySelectedFragment reads, so OnCreate has to run before any click is handled. Every swap
 * replaces the fragment and adds the transaction to the back stack.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace Zoonoses
{
    public class Tamilpigindexfragment : Fragment, View.IOnClickListener
    {
        private View view;
        public Context context;
        /// <summary>
        /// Static, so every instance of this class shares it; each OnCreate overwrites it with its
        /// own activity's manager.
        /// </summary>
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

            // attachToRoot is false because the fragment manager attaches the returned view; the
            // container only supplies layout parameters.
            view = inflater.Inflate(Resource.Layout.pigindexlayout, container, false);

            TextView tamiljapaneseTextView = (TextView)view.FindViewById(Resource.Id.TamiljapaneseTextView);
            tamiljapaneseTextView.SetOnClickListener(this);

            TextView tamiltTextView = (TextView)view.FindViewById(Resource.Id.TamiltaeniasisTextView);
            tamiltTextView.SetOnClickListener(this);


            ImageView backArrowImageView = (ImageView)view.FindViewById(Resource.Id.backarrowImageView);
            backArrowImageView.SetOnClickListener(this);


            return view;
         }

        /// <summary>
        /// One handler serves all three views registered in OnCreateView; the view's Id picks the
        /// target fragment.
        /// </summary>
        public void OnClick(View v)  // global onClick  
        {
            switch (v.Id)
            {
                case Resource.Id.TamiljapaneseTextView:
                    Android.Support.V4.App.Fragment fragmentA = new Tamilpigjapanesefragment();
                    displaySelectedFragment(fragmentA, "Tamilpigjapanesefragment");


                    break;
                case Resource.Id.TamiltaeniasisTextView:
                    Android.Support.V4.App.Fragment fragmentTt = new Tamilpigtaeniasisfragment();
                    displaySelectedFragment(fragmentTt, "Tamilpigtaeniasisfragment");



                    break;
                case Resource.Id.backarrowImageView:

                    onBackPressed();
                    break;



            }

        }

        private void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string Tag)
        {

            var fragmentTransaction = fm.BeginTransaction();
            // Replace removes whatever fragment occupies content_frame and adds the new one under
            // the given tag.
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment, Tag);
            // A null name records an unnamed entry, so pressing back pops this transaction and
            // restores the previous fragment.
            fragmentTransaction.AddToBackStack(null);
            fragmentTransaction.Commit();

        }

        /// <summary>
        /// Runs only from the back-arrow click, and pushes a new home fragment onto the back stack
        /// instead of popping it.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new TamilHomeFragment();
            displaySelectedFragment(fragment, "TamilHomeFragment");





        }
    }
}
