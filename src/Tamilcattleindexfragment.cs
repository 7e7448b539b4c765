/*
 * Lists Tamil cattle disease entries from the tamilcattleindexfragment layout. OnCreateView wires
 * five name TextViews and a back image to this fragment. OnClick maps the tapped view's id either
 * to a new disease fragment, to Tamilcattledetailfragment, or to TamilHomeFragment for the back
 * image. Every switch goes through displaySelectedFragment, which replaces content_frame and
 * pushes the transaction onto the back stack using the manager cached statically in OnCreate.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Support.V4.App;

namespace Zoonoses
{   
    public class Tamilcattleindexfragment : Android.Support.V4.App.Fragment, View.IOnClickListener
    {
        /// <summary>
        /// Static, so all instances share it and each inflation replaces it.
        /// </summary>
        private static View view;

        public Context context;
        /// <summary>
        /// Must be set by OnCreate before any click reaches displaySelectedFragment.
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
            // Inflate the layout for this fragment
            view = inflater.Inflate(Resource.Layout.tamilcattleindexfragment, container, false);
            // Each view below is found by id and used right away, so the layout has to contain all
            // six ids.
            TextView Brucellosis = (TextView)view.FindViewById(Resource.Id.tv_tamilbrucellosisname);
            Brucellosis.SetOnClickListener(this);

            TextView Tuberculosis = (TextView)view.FindViewById(Resource.Id.tv_tamiltuberculosisname);
            Tuberculosis.SetOnClickListener(this);

            TextView Leptospirosis = (TextView)view.FindViewById(Resource.Id.tv_tamilleptospirosisname);
            Leptospirosis.SetOnClickListener(this);

            TextView Rabies = (TextView)view.FindViewById(Resource.Id.tv_tamilrabiesname);
            Rabies.SetOnClickListener(this);

            TextView CattleDetail = (TextView)view.FindViewById(Resource.Id.tv_tamilcattledetailname);
            CattleDetail.SetOnClickListener(this);

            Android.Widget.ImageView backimg = (Android.Widget.ImageView)view.FindViewById(Resource.Id.imgrevengeindex);
            backimg.SetOnClickListener(this);

            return view;
        }

        /// <summary>
        /// Each tap builds a new fragment instance: four disease names open their own fragments,
        /// the detail name opens Tamilcattledetailfragment, and the back image goes home. Ids not
        /// listed are ignored.
        /// </summary>
        public void OnClick(View v)
        {
            int id = v.Id;
            switch (id)
            {
                case Resource.Id.tv_tamilbrucellosisname:
                    Android.Support.V4.App.Fragment fragment = new Tamilcbrucellosisfragment();
                    displaySelectedFragment(fragment, "Tamilcbrucellosisfragment");
                    break;
                case Resource.Id.tv_tamiltuberculosisname:
                    Android.Support.V4.App.Fragment fragment1 = new Tamilctuberculosisfragment();
                    displaySelectedFragment(fragment1, "Tamilctuberculosisfragment");
                    break;
                case Resource.Id.tv_tamilleptospirosisname:
                    Android.Support.V4.App.Fragment fragment2 = new Tamilcleptospirosisfragment();
                    displaySelectedFragment(fragment2, "Tamilcleptospirosisfragment");
                    break;
                case Resource.Id.tv_tamilrabiesname:
                    Android.Support.V4.App.Fragment fragment3 = new Tamilcrabiesfragment();
                    displaySelectedFragment(fragment3, "Tamilcrabiesfragment");
                    break;
                case Resource.Id.tv_tamilcattledetailname:
                    Android.Support.V4.App.Fragment fragment4 = new Tamilcattledetailfragment();
                    displaySelectedFragment(fragment4, "Tamilcattledetailfragment");
                    break;
                case Resource.Id.imgrevengeindex:
                    onBackPressed();
                    break;
            }
        }

        /// <summary>
        /// Replaces content_frame and adds the transaction to the back stack with a null name, so
        /// popping it restores this index.
        /// </summary>
        private void displaySelectedFragment(Android.Support.V4.App.Fragment fragment,string Tag)
        {
            Android.Support.V4.App.FragmentTransaction transaction = fm.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment, Tag).AddToBackStack(null);
            transaction.Commit();
        }
        /// <summary>
        /// Navigates forward to a new TamilHomeFragment, which is also recorded on the back stack.
        /// </summary>
        public void onBackPressed()
        {
            Android.Support.V4.App.Fragment fragment = new TamilHomeFragment();
            displaySelectedFragment(fragment, "TamilHomeFragment");
        }
    }



}
