/*
 * Shows the homelayout screen by inflating it into the host container without attaching it. On
 * attach the fragment keeps its context, and on creation it caches the activity's support fragment
 * manager in a static field. A private helper uses that manager to put another tagged fragment
 * into content_frame.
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
    public class HomeFragment : Android.Support.V4.App.Fragment
    {
        View view;
        public Context context;
        /// <summary>
        /// Static, so every HomeFragment shares one manager reference, and each OnCreate overwrites
        /// it.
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
            view = inflater.Inflate(Resource.Layout.homelayout, container, false);
            return view;
        }
        /// <summary>
        /// Replaces whatever fills content_frame with the given fragment under the tag. The
        /// transaction is not added to the back stack.
        /// </summary>
        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string tag)
        {
            Android.Support.V4.App.FragmentTransaction fragmentTransaction = fm.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment, tag);
            fragmentTransaction.Commit();
        }

    }
}
