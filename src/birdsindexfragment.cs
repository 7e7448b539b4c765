/*
 * Lists four bird topics as tappable text views and opens the matching topic fragment in
 * content_frame, adding each replacement to the back stack with the new fragment's class name as
 * its tag. OnCreate stores the activity's fragment manager in the static fm that
 * displaySelectedFragment uses, and OnAttach keeps the context. Tapping the header image opens a
 * new HomeFragment the same way.
 */
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Zoonoses;
using Android.Support.V4.View;
using Android.Preferences;
using Android.Content;
using System.Timers;
using Android.Util;
using Android.Support.V7.Widget;

namespace Zoonoses
{
    /// <summary>
    /// Acts as the click listener for every view it wires in OnCreateView.
    /// </summary>
    public class birdsindexfragment : Android.Support.V4.App.Fragment, View.IOnClickListener
    {
        /// <summary>
        /// Static, so the most recently inflated index view is shared by all instances of this
        /// class.
        /// </summary>
        private static View view;
        public Context context;

        /// <summary>
        /// Filled in OnCreate from the host activity and used by displaySelectedFragment, so
        /// OnCreate must run before any tap is handled.
        /// </summary>
        public static FragmentManager fm;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            fm = this.Activity.SupportFragmentManager;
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
            // use this to return your custom view for this Fragment
            view = inflater.Inflate(Resource.Layout.birdsindex, container, false);

            // Each topic text view and the header image send taps to OnClick, which picks the
            // target by view id.
            TextView BirdsinfluenzaButton = view.FindViewById<TextView>(Resource.Id.BirdsinfluenzaButton);
            BirdsinfluenzaButton.SetOnClickListener(this);

            TextView AspergillosisButton = view.FindViewById<TextView>(Resource.Id.AspergillosisButton);
            AspergillosisButton.SetOnClickListener(this);

            TextView PsittacosisButton = view.FindViewById<TextView>(Resource.Id.PsittacosisButton);
            PsittacosisButton.SetOnClickListener(this);

            TextView HistoplasmosisButton = view.FindViewById<TextView>(Resource.Id.HistoplasmosisButton);
            HistoplasmosisButton.SetOnClickListener(this);

            ImageView header = view.FindViewById<ImageView>(Resource.Id.header);
            header.SetOnClickListener(this);

            return view;
        }

        public void OnClick(View v)
        {
            // Each topic id creates a new fragment of that topic's class and shows it tagged with
            // the class name; the home and setting ids have cases that do nothing, and
            // OnCreateView registers neither view.
            switch (v.Id)
            {
                case Resource.Id.BirdsinfluenzaButton:
                    Android.Support.V4.App.Fragment birdsinfluenzafragment = new birdsinfluenzafragment();
                    displaySelectedFragment(birdsinfluenzafragment, "birdsinfluenzafragment");
                    break;
                case Resource.Id.AspergillosisButton:
                    Android.Support.V4.App.Fragment birdsaspergillosisfragment = new birdsaspergillosisfragment();
                    displaySelectedFragment(birdsaspergillosisfragment, "birdsaspergillosisfragment");
                    break;
                case Resource.Id.PsittacosisButton:
                    Android.Support.V4.App.Fragment birdspsittacosisfragment = new birdspsittacosisfragment();
                    displaySelectedFragment(birdspsittacosisfragment, "birdspsittacosisfragment");
                    break;
                case Resource.Id.HistoplasmosisButton:
                    Android.Support.V4.App.Fragment birdshistoplasmosisfragment = new birdshistoplasmosisfragment();
                    displaySelectedFragment(birdshistoplasmosisfragment, "birdshistoplasmosisfragment");
                    break;
                case Resource.Id.header:
                    onBackPressed();
                    break;
                case Resource.Id.home:
                    break;
                case Resource.Id.setting:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Replaces content_frame with the fragment under the given tag and adds the transaction to
        /// the back stack without a name before committing.
        /// </summary>
        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string Tag)
        {
            // add to backstack
            Android.Support.V4.App.FragmentTransaction fr = fm.BeginTransaction();
            fr.Replace(Resource.Id.content_frame, fragment, Tag).AddToBackStack(null);
            fr.Commit();
        }

        /// <summary>
        /// Named like the activity callback but called here only from the header tap; it pushes a
        /// new HomeFragment instead of popping the back stack.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new HomeFragment();
            displaySelectedFragment(fragment, "HomeFragment");
        }
    }
}
