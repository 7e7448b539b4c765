/*
 * Shows the cattle index: five text buttons and a back image, each wired to this fragment's
 * OnClick, which maps the tapped view's id to a new fragment. Brucellosis, tuberculosis,
 * leptospirosis and rabies open their own screens, the detail button opens cattledetailfragment,
 * and back opens HomeFragment. Every switch goes through displaySelectedFragment, which replaces
 * the content frame and pushes a back-stack entry, using the static manager captured in OnCreate.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace Zoonoses
{
    public class cattleindexfragment : Android.Support.V4.App.Fragment, View.IOnClickListener
    {
        public Context context;
        View view;
        /// <summary>
        /// Shared by all instances and reset in each OnCreate; it must be set before any click
        /// reaches displaySelectedFragment.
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
            view = inflater.Inflate(Resource.Layout.cattleindex, container, false);


            // Each lookup must find its id in the cattleindex layout; a missing id yields null,
            // and the SetOnClickListener call that follows would throw.
            var btnBrucellosisText = view.FindViewById<TextView>(Resource.Id.btnBrucellosisCattleView);
            btnBrucellosisText.SetOnClickListener(this);

            var btnTuberculosisText = view.FindViewById<TextView>(Resource.Id.btnTuberculosisCattleView);
            btnTuberculosisText.SetOnClickListener(this);

            var btnLeptospirosisText = view.FindViewById<TextView>(Resource.Id.btnLeptospirosisCattleView);
            btnLeptospirosisText.SetOnClickListener(this);

            var btnRabiesText = view.FindViewById<TextView>(Resource.Id.btnRabiesCattleView);
            btnRabiesText.SetOnClickListener(this);

            var btnDetailText = view.FindViewById<TextView>(Resource.Id.btnDetailCattleView);
            btnDetailText.SetOnClickListener(this);

            var btnbackIndex = view.FindViewById<ImageView>(Resource.Id.btnBack);
            btnbackIndex.SetOnClickListener(this);

            return view;


        }

        public void OnClick(View v)
        {
            // Ids are compared against generated resource constants; a view whose id is not listed
            // falls through the switch and nothing happens.
            switch (v.Id)
            {
                case Resource.Id.btnBrucellosisCattleView:
                    Android.Support.V4.App.Fragment fragment = new cbrucellosisfragment();
                    displaySelectedFragment(fragment, "cbrucellosisfragment");
                    break;
                case Resource.Id.btnTuberculosisCattleView:
                    Android.Support.V4.App.Fragment fragment1 = new ctuberculosisfragment();
                    displaySelectedFragment(fragment1, "ctuberculosisfragment");
                    break;
                case Resource.Id.btnLeptospirosisCattleView:
                    Android.Support.V4.App.Fragment fragment2 = new cleptospirosisfragment();
                    displaySelectedFragment(fragment2, "cleptospirosisfragment");
                    break;
                case Resource.Id.btnRabiesCattleView:
                    Android.Support.V4.App.Fragment fragment3 = new crabiesfragment();
                    displaySelectedFragment(fragment3, "crabiesfragment");
                    break;
                // A new instance is built on every tap; the tag string only names it inside the
                // fragment manager.
                case Resource.Id.btnDetailCattleView:
                    Android.Support.V4.App.Fragment fragment4 = new cattledetailfragment();
                    displaySelectedFragment(fragment4, "cattledetailfragment");
                    break;
                case Resource.Id.btnBack:
                    onBackPressed();
                    break;


            }

        }

        void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string Tag)
        {

            var fragmentTransaction = fm.BeginTransaction();
            // AddToBackStack(null) records the replacement without a name, so the system back
            // action reverses it and shows this index again.
            fragmentTransaction.Replace(Resource.Id.content_frame, fragment, Tag).AddToBackStack(null);
            fragmentTransaction.Commit();
        }

        public void onBackPressed()
        {

            // The back image pushes HomeFragment as a new transaction rather than popping the
            // stack, so this index stays beneath it in the back stack.
            Android.Support.V4.App.Fragment fragment = new HomeFragment();
            displaySelectedFragment(fragment, "HomeFragment");



        }
    }
}
