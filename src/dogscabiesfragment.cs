/*
 * Builds the same six-tab information screen from the DogsCabiesFragment layout, with tab handling
 * identical to dograbiesfragment but no formatted schedule texts. OnCreateView inflates into the
 * static view, adds the tabs in a fixed order, and sets the starting title colours. OnTabChanged
 * resets all titles to White and passes the tab name to changeTabHost, which compares it with the
 * static activeTab and swaps the visible content layout. The back image opens a new
 * dogindexfragment through the fragment manager kept in OnCreate. These statics are separate from
 * those of dograbiesfragment but shared by all instances of this class.
 */
using Android;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content.Res;
using Android.Views;
using Android.Widget;
using System;

namespace Zoonoses
{
	public class dogscabiesfragment : Android.Support.V4.App.Fragment, TabHost.IOnTabChangeListener, Android.Support.V4.View.ViewPager.IOnPageChangeListener, View.IOnClickListener
	{
		/// <summary>
		/// The latest inflated layout; every later view lookup in the tab code goes through it.
		/// </summary>
		public static View view = null;
		public static TabHost tabHost;
		public static Context context;
		/// <summary>
		/// Ranges from 0 to 5 and indexes the name array in changeTabHost; it is reset to 0 on each
		/// OnCreateView.
		/// </summary>
		public static int activeTab = 0;
		int CurrentTab;
		public static Android.Support.V4.App.FragmentManager fm;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Needed by displaySelectedFragment when the back image is tapped.
			fm = Activity.SupportFragmentManager;
		}

		public void OnClick(View v)
		{
			// Acts only on the back image; other ids do nothing.
			int Id = v.Id;
			switch (Id)
			{
				case Resource.Id.mainmenuback:
					{
						onBackPressed();

						break;
					}
				default:
					{
						break;
					}
			}
		}

		public void OnTabChanged(string tabId)
		{
			// Whitens all titles first; changeTabHost then re-highlights the new tab, leaving a
			// single WhiteSmoke title.
			TabHost tabHost1 = (TabHost)view.FindViewById(Resource.Id.TabhostBite);
			for (int i = 0; i < tabHost1.TabWidget.ChildCount; i++)
			{
				View view1 = tabHost1.TabWidget.GetChildAt(i);

				TextView tv = (TextView)view1.FindViewById(Android.Resource.Id.Title);

				Color color = Resources.GetColor(Resource.Color.White);
				tv.SetTextColor(color);
			}

			changeTabHost(tabId);
		}

		/// <summary>
		/// Empty: page events are ignored.
		/// </summary>
		public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
		}

		public void OnPageSelected(int position)
		{
		}

		public void OnPageScrollStateChanged(int state)
		{
		}

		/// <summary>
		/// Returns false without touching any views when TabName already matches tabs[activeTab].
		/// Otherwise it shows that tab's layout, hides the other five, and highlights its title.
		/// For example, from activeTab 0, "Clinical Signs" sets activeTab and CurrentTab to 4 and
		/// returns true.
		/// </summary>
		public bool changeTabHost(string TabName)
		{
			string[] tabs = new string[] { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };
			string currenttab = tabs[activeTab];

			if (TabName == currenttab)
			{
				return false;
			}
			else
			{
				LinearLayout synonymslayout = (LinearLayout)view.FindViewById(Resource.Id.SynonymsTab);
				LinearLayout causeslayout = (LinearLayout)view.FindViewById(Resource.Id.CausesTab);
				LinearLayout hostlayout = (LinearLayout)view.FindViewById(Resource.Id.HostTab);
				LinearLayout transmissionlayout = (LinearLayout)view.FindViewById(Resource.Id.TransmissionTab);
				LinearLayout clinicalsignslayout = (LinearLayout)view.FindViewById(Resource.Id.ClinicalTab);
				LinearLayout preventionlayout = (LinearLayout)view.FindViewById(Resource.Id.PreventionTab);

				TabHost tabhost1 = (TabHost)view.FindViewById(Resource.Id.TabhostBite);


				// A name that matches no case leaves CurrentTab at its previous value, so the
				// earlier tab's title is the one recoloured below.
				switch (TabName)
				{
					case "Synonyms":
						{

							activeTab = 0;
							synonymslayout.Visibility = ViewStates.Visible;
							causeslayout.Visibility = ViewStates.Gone;
							hostlayout.Visibility = ViewStates.Gone;
							transmissionlayout.Visibility = ViewStates.Gone;
							clinicalsignslayout.Visibility = ViewStates.Gone;
							preventionlayout.Visibility = ViewStates.Gone;
							CurrentTab = 0;

							break;
						}
					case "Causes":
						{
							activeTab = 1;
							synonymslayout.Visibility = ViewStates.Gone;
							causeslayout.Visibility = ViewStates.Visible;
							hostlayout.Visibility = ViewStates.Gone;
							transmissionlayout.Visibility = ViewStates.Gone;
							clinicalsignslayout.Visibility = ViewStates.Gone;
							preventionlayout.Visibility = ViewStates.Gone;
							CurrentTab = 1;

							break;
						}
					case "Host":
						{
							activeTab = 2;
							synonymslayout.Visibility = ViewStates.Gone;
							causeslayout.Visibility = ViewStates.Gone;
							hostlayout.Visibility = ViewStates.Visible;
							transmissionlayout.Visibility = ViewStates.Gone;
							clinicalsignslayout.Visibility = ViewStates.Gone;
							preventionlayout.Visibility = ViewStates.Gone;
							CurrentTab = 2;

							break;
						}
					case "Transmission":
						{
							activeTab = 3;
							synonymslayout.Visibility = ViewStates.Gone;
							causeslayout.Visibility = ViewStates.Gone;
							hostlayout.Visibility = ViewStates.Gone;
							transmissionlayout.Visibility = ViewStates.Visible;
							clinicalsignslayout.Visibility = ViewStates.Gone;
							preventionlayout.Visibility = ViewStates.Gone;
							CurrentTab = 3;

							break;
						}
					case "Clinical Signs":
						{
							activeTab = 4;
							synonymslayout.Visibility = ViewStates.Gone;
							causeslayout.Visibility = ViewStates.Gone;
							hostlayout.Visibility = ViewStates.Gone;
							transmissionlayout.Visibility = ViewStates.Gone;
							clinicalsignslayout.Visibility = ViewStates.Visible;
							preventionlayout.Visibility = ViewStates.Gone;
							CurrentTab = 4;

							break;
						}
					case "Prevention":
						{

							activeTab = 5;
							synonymslayout.Visibility = ViewStates.Gone;
							causeslayout.Visibility = ViewStates.Gone;
							hostlayout.Visibility = ViewStates.Gone;
							transmissionlayout.Visibility = ViewStates.Gone;
							clinicalsignslayout.Visibility = ViewStates.Gone;
							preventionlayout.Visibility = ViewStates.Visible;
							CurrentTab = 5;

							break;
						}

				}
				// Relies on the tab widget's children being in the order the tabs were added.
				View view1 = tabhost1.TabWidget.GetChildAt(CurrentTab);

				TextView tv = (TextView)view1.FindViewById(Android.Resource.Id.Title);

				Color color = Resources.GetColor(Resource.Color.WhiteSmoke);
				tv.SetTextColor(color);

				return true;
			}
		}

		/// <summary>
		/// Unlike in dograbiesfragment, the back-stack entry here has no name (null).
		/// </summary>
		private void displaySelectedFragment(Android.Support.V4.App.Fragment fragment)
		{
			Android.Support.V4.App.FragmentTransaction fragmentTransaction = fm.BeginTransaction();
			fragmentTransaction.Replace(Resource.Id.content_frame, fragment).AddToBackStack(null);
			fragmentTransaction.Commit();
		}

		/// <summary>
		/// Pushes a fresh dogindexfragment onto the back stack instead of popping it.
		/// </summary>
		public void onBackPressed()
		{
			Android.Support.V4.App.Fragment fragment = new dogindexfragment();
			displaySelectedFragment(fragment);
		}


		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Assigned to the static field because the tab callbacks read views through it.
			view = inflater.Inflate(Resource.Layout.DogsCabiesFragment, container, false);
			ImageView btn_back = (ImageView)view.FindViewById(Resource.Id.mainmenuback);
			btn_back.SetOnClickListener(this);
			TabHost tabHost1 = (TabHost)view.FindViewById(Resource.Id.TabhostBite);
			// Required before AddTab on a TabHost taken from a layout.
			tabHost1.Setup();
			tabHost1.TabWidget.SetDividerDrawable(Resource.Drawable.tab_divider);

			TabHost.TabSpec tabSpec;

			// These tags come back as tabId in OnTabChanged and must match the names in
			// changeTabHost.
			tabSpec = tabHost1.NewTabSpec("Synonyms");
			tabSpec.SetContent(Resource.Id.SynonymsTab);
			tabSpec.SetIndicator("Synonyms");
			tabHost1.AddTab(tabSpec);

			tabSpec = tabHost1.NewTabSpec("Causes");
			tabSpec.SetContent(Resource.Id.CausesTab);
			tabSpec.SetIndicator("Causes");
			tabHost1.AddTab(tabSpec);

			tabSpec = tabHost1.NewTabSpec("Host");
			tabSpec.SetContent(Resource.Id.HostTab);
			tabSpec.SetIndicator("Host");
			tabHost1.AddTab(tabSpec);

			tabSpec = tabHost1.NewTabSpec("Transmission");
			tabSpec.SetContent(Resource.Id.TransmissionTab);
			tabSpec.SetIndicator("Transmission");
			tabHost1.AddTab(tabSpec);

			tabSpec = tabHost1.NewTabSpec("Clinical Signs");
			tabSpec.SetContent(Resource.Id.ClinicalTab);
			tabSpec.SetIndicator("Clinical Signs");
			tabHost1.AddTab(tabSpec);

			tabSpec = tabHost1.NewTabSpec("Prevention");
			tabSpec.SetContent(Resource.Id.PreventionTab);
			tabSpec.SetIndicator("Prevention");
			tabHost1.AddTab(tabSpec);

			// The first tab is current after setup, so this keeps changeTabHost in step with it.
			activeTab = 0;
			// All tabs get the same background; the first title is WhiteSmoke and the others are
			// White.
			for (int i = 0; i < tabHost1.TabWidget.ChildCount; i++)
			{
				if (i == 0)
				{
					View tabview = tabHost1.TabWidget.GetChildAt(i);

					Color background_color = Resources.GetColor(Resource.Color.background_too_light);

					tabview.SetBackgroundColor(background_color);

					TextView tv = (TextView)tabview.FindViewById(Android.Resource.Id.Title);

					Color text_color = Resources.GetColor(Resource.Color.WhiteSmoke);
					tv.SetTextColor(text_color);
				}
				else
				{
					View view1 = tabHost1.TabWidget.GetChildAt(i);

					Color background_color2 = Resources.GetColor(Resource.Color.background_too_light);

					view1.SetBackgroundColor(background_color2);

					TextView tv1 = (TextView)view1.FindViewById(Android.Resource.Id.Title);

					Color text_color1 = Resources.GetColor(Resource.Color.White);
					tv1.SetTextColor(text_color1);
				}

				// Registered after the starting colours are applied; from then on, tab changes run
				// through OnTabChanged.
				tabHost1.SetOnTabChangedListener(this);
			}

			return view;
		}
	}
}
