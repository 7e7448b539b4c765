/*
 * Shows an index of four entries and a back image, and turns each tap into a fragment swap.
 * OnCreateView inflates the layout and registers this fragment as the click listener for all five
 * views. OnClick maps the clicked id to a new page fragment tagged with its class name, while the
 * back image leads to a new Tamil home fragment. Every swap goes through displaySelectedFragment,
 * which uses the FragmentManager saved in OnCreate, so clicks depend on OnCreate having run.
 */
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;


namespace Zoonoses
{
    public class Tamilbirdsindexfragment : Android.Support.V4.App.Fragment,View.IOnClickListener
    {
        /// <summary>
        /// Static, so it is shared by every instance of this class and replaced by each
        /// OnCreateView.
        /// </summary>
        private static View view;

        public Context context;
        /// <summary>
        /// Static and overwritten by each OnCreate with the current activity's support
        /// FragmentManager.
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
            // The parameter shadows the field of the same name, so this is needed to store into
            // the field.
            this.context = context;
        }

      

     
        public override void OnDetach()
        {
            base.OnDetach();
        }

        /// <summary>
        /// Each id looked up here must exist in the inflated layout; a missing one yields null, and
        /// the following SetOnClickListener call throws.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate the layout for this fragment
            view = inflater.Inflate(Resource.Layout.tamilbirdsindexfragment, container, false);
            TextView Influenza = (TextView)view.FindViewById(Resource.Id.tv_tamilinfluenzaname);
            Influenza.SetOnClickListener(this);

            TextView Psittacosis = (TextView)view.FindViewById(Resource.Id.tv_tamilpsittacosisname);
            Psittacosis.SetOnClickListener(this);

            TextView Aspergillosis = (TextView)view.FindViewById(Resource.Id.tv_tamilaspergillosisname);
            Aspergillosis.SetOnClickListener(this);

            TextView Histoplasmosis = (TextView)view.FindViewById(Resource.Id.tv_tamilhistoplasmosisname);
            Histoplasmosis.SetOnClickListener(this);

            Android.Widget.ImageView backimg = (Android.Widget.ImageView)view.FindViewById(Resource.Id.imgrevengeindex);
            backimg.SetOnClickListener(this);

            return view;
        }

        /// <summary>
        /// Each case builds a fresh fragment, so coming back to an entry opens a new instance
        /// instead of reusing an old one. Ids not listed are ignored.
        /// </summary>
        public void OnClick(View v)
        {
            int id = v.Id;
            switch(id)
            {
                case Resource.Id.tv_tamilinfluenzaname:
                    Android.Support.V4.App.Fragment fragment = new Tamilbirdsinfluenzafragment();
                    displaySelectedFragment(fragment, "Tamilbirdsinfluenzafragment");
                    break;
                case Resource.Id.tv_tamilpsittacosisname:
                    Android.Support.V4.App.Fragment fragment1 = new Tamilbirdspsittacosisfragment();
                    displaySelectedFragment(fragment1, "Tamilbirdspsittacosisfragment");
                    break;
                case Resource.Id.tv_tamilaspergillosisname:
                    Android.Support.V4.App.Fragment fragment2 = new Tamilbirdsaspergillosisfragment();
                    displaySelectedFragment(fragment2, "Tamilbirdsaspergillosisfragment");
                    break;
                case Resource.Id.tv_tamilhistoplasmosisname:
                    Android.Support.V4.App.Fragment fragment3 = new Tamilbirdshistoplasmosisfragment();
                    displaySelectedFragment(fragment3, "Tamilbirdshistoplasmosisfragment");
                    break;
                case Resource.Id.imgrevengeindex:
                    onBackPressed();
                    break;
            }
        }

        /// <summary>
        /// Replaces the fragment in content_frame under Tag and records the swap on the back stack,
        /// so the system back button returns to this index. Commit schedules the transaction rather
        /// than running it at once.
        /// </summary>
        private void displaySelectedFragment(Android.Support.V4.App.Fragment fragment,string Tag)
        {
            Android.Support.V4.App.FragmentTransaction transaction = fm.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment, Tag).AddToBackStack(null);
            transaction.Commit();
        }

        /// <summary>
        /// Moves forward to a new home fragment instead of popping the back stack, so each use adds
        /// another back-stack entry.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new TamilHomeFragment();
            displaySelectedFragment(fragment, "TamilHomeFragment");
        }
    }



}
