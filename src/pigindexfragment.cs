/*
 * Shows the pig topic index: two text entries each open a detail fragment, and a cross image
 * returns to the home screen. Every navigation goes through displaySelectedFragment, which swaps
 * whatever occupies content_frame using the manager cached in OnCreate, so OnCreate must run
 * before any click is handled.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using Android.Support.V4.App;

namespace Zoonoses
{
    public class pigindexfragment : Fragment, View.IOnClickListener
    {

        View view;
        public Context context;




        /// <summary>
        /// Static, so every instance uses the manager of whichever instance last ran OnCreate.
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

            // Keeps the context passed on attach for later use by this instance.
            this.context = context;

        }

        public override void OnDetach()
        {
            base.OnDetach();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.pigindexfragment, container, false);

            TextView japanese = (TextView)view.FindViewById(Resource.Id.pigjapanese);
            // Capture button clicks
            japanese.SetOnClickListener(this);
            TextView taeniasis = (TextView)view.FindViewById(Resource.Id.pigtaeniasis);
            // Capture button clicks
            taeniasis.SetOnClickListener(this);


            ImageView cross = (ImageView)view.FindViewById(Resource.Id.cross);

            // Capture button clicks
            cross.SetOnClickListener(this);



            return view;

        }

        /// <summary>
        /// Dispatches on the clicked view's id; an id other than the three registered in
        /// OnCreateView matches no case and does nothing.
        /// </summary>
        public void OnClick(View v)
        {
            int id = v.Id;

            switch (id)
            {
                case Resource.Id.pigjapanese:
                    Fragment pigjapanesefragment = new pigjapanesefragment();
                    displaySelectedFragment(pigjapanesefragment,"pigjapanesefragment");
                    break;
                case Resource.Id.pigtaeniasis:
                    Fragment pigtaeniasisfragment = new pigtaeniasisfragment();
                    displaySelectedFragment(pigtaeniasisfragment, "pigtaeniasisfragment");
                    break;
                case Resource.Id.cross:
                    // Returns by pushing a new HomeFragment rather than popping the back stack, so
                    // the home screen becomes one more back-stack entry.
                    onBackPressed();
                    break;
            }
        }
        private void displaySelectedFragment(Fragment fragment,string Tag)
        {
            FragmentTransaction fragmentTransaction = fm.BeginTransaction();
            // The tag lets the fragment be found later by name; AddToBackStack(null) records the
            // replacement without a name so the system back button undoes it.
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment,Tag);
            fragmentTransaction.AddToBackStack(null);
            fragmentTransaction.Commit();
        }

        public void onBackPressed()
        {
            Fragment fragment = new HomeFragment();
            displaySelectedFragment(fragment, "HomeFragment");
        }
    }
}
