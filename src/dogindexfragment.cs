/*
 * Shows the dog index screen and routes its taps to other screens. OnCreateView inflates the
 * dogindex layout and registers this fragment as click listener on four disease entries and a back
 * button. OnClick maps each view id to a new fragment. displaySelectedFragment then puts that
 * fragment into content_frame with a tag and a back-stack entry, using the FragmentManager stored
 * in OnCreate. Back leads to a new HomeFragment.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace Zoonoses
{
    public class dogindexfragment : Android.Support.V4.App.Fragment, View.IOnClickListener
    {
        /// <summary>
        /// Set in OnAttach to the context the fragment is attached to.
        /// </summary>
        public Context context;
        View view;
        /// <summary>
        /// Static, and reassigned in every instance's OnCreate. OnClick depends on it, and that
        /// holds because OnCreate runs before the view and its listeners exist.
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
            //--------set inflater layout
            view = inflater.Inflate(Resource.Layout.dogindex, container, false);


            var btnHydatidosisText = view.FindViewById<TextView>(Resource.Id.btnHydatidosisDogView);
            btnHydatidosisText.SetOnClickListener(this);

            var btnLeptospirosisText = view.FindViewById<TextView>(Resource.Id.btnLeptospirosisDogView);
            btnLeptospirosisText.SetOnClickListener(this);

            var btnRabiesText = view.FindViewById<TextView>(Resource.Id.btnRabiesDogView);
            btnRabiesText.SetOnClickListener(this);

            var btnScabiesText = view.FindViewById<TextView>(Resource.Id.btnScabiesDogView);
            btnScabiesText.SetOnClickListener(this);

            var btnbackIndex = view.FindViewById<ImageView>(Resource.Id.btnBack);
            btnbackIndex.SetOnClickListener(this);

            return view;


        }

        /// <summary>
        /// Each tap creates a fresh fragment instance. The tag passed along is the class name as a
        /// string, so the FragmentManager can find that fragment by tag later.
        /// </summary>
        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.btnHydatidosisDogView:
                    Android.Support.V4.App.Fragment fragment = new doghydatidosisfragment();
                    displaySelectedFragment(fragment, "doghydatidosisfragment");
                    break;
                case Resource.Id.btnLeptospirosisDogView:
                    Android.Support.V4.App.Fragment fragment1 = new dogleptospirosisfragment();
                    displaySelectedFragment(fragment1, "dogleptospirosisfragment");
                    break;
                case Resource.Id.btnRabiesDogView:
                    Android.Support.V4.App.Fragment fragment2 = new dograbiesfragment();
                    displaySelectedFragment(fragment2, "dograbiesfragment");
                    break;
                case Resource.Id.btnScabiesDogView:
                    Android.Support.V4.App.Fragment fragment3 = new dogscabiesfragment();
                    displaySelectedFragment(fragment3, "dogscabiesfragment");
                    break;
                case Resource.Id.btnBack:
                    onBackPressed();
                    break;


            }

        }

        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string Tag)
        {

            var fragmentTransaction = fm.BeginTransaction();
            // Replace removes the fragment currently in content_frame, and AddToBackStack(null)
            // records the step without a name.
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment, Tag).AddToBackStack(null);
            fragmentTransaction.Commit();
        }

        public void onBackPressed()
        {

            Android.Support.V4.App.Fragment fragment = new HomeFragment();
            displaySelectedFragment(fragment, "HomeFragment");



        }
    }
}
