using Android;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content.Res;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using System;

namespace Zoonoses
{
	public class dograbiesfragment : Android.Support.V4.App.Fragment, Android.Widget.TabHost.IOnTabChangeListener, Android.Support.V4.View.ViewPager.IOnPageChangeListener, Android.Views.View.IOnClickListener
	{
		public static Android.Views.View view = null;
		public static Android.Widget.TabHost tabHost;
		public static Android.Content.Context context;
		public static int activeTab = 0;
		int CurrentTab;
		public static Android.Support.V4.App.FragmentManager fm;

		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			fm = base.Activity.SupportFragmentManager;
		}

		public void OnClick(Android.Views.View v)
		{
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
			Android.Widget.TabHost tabHost1 = (Android.Widget.TabHost)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.TabhostBite);
			for (int i = 0; i < tabHost1.TabWidget.ChildCount; i++)
			{
				Android.Views.View view1 = tabHost1.TabWidget.GetChildAt(i);

				Android.Widget.TextView tv = (Android.Widget.TextView)view1.FindViewById(Android.Resource.Id.Title);

				Android.Graphics.Color colorr = base.Resources.GetColor(Resource.Color.White);
				tv.SetTextColor(colorr);
			}

			this.changeTabHost(tabId);
		}

		public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
		}

		public void OnPageSelected(int position)
		{
		}

		public void OnPageScrollStateChanged(int state)
		{
		}

		public bool changeTabHost(string TabName)
		{
			string[] tabs = new string[] { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };
			string currenttab = tabs[Zoonoses.dograbiesfragment.activeTab];
			bool result;

			if (TabName == currenttab)
			{
				result = false;
			}
			else
			{
				Android.Widget.LinearLayout symtompslayout = (Android.Widget.LinearLayout)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.SynonymsTab);
				Android.Widget.LinearLayout causeslayout = (Android.Widget.LinearLayout)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.CausesTab);
				Android.Widget.LinearLayout hostlayout = (Android.Widget.LinearLayout)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.HostTab);
				Android.Widget.LinearLayout transmissionlayout = (Android.Widget.LinearLayout)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.TransmissionTab);
				Android.Widget.LinearLayout clinicalsignslayout = (Android.Widget.LinearLayout)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.ClinicalTab);
				Android.Widget.LinearLayout preventionlayout = (Android.Widget.LinearLayout)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.PreventionTab);

				Android.Widget.TabHost tabhost1 = (Android.Widget.TabHost)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.TabhostBite);


				switch (TabName)
				{
					case "Synonyms":
						{

							activeTab = 0;
							symtompslayout.Visibility = Android.Views.ViewStates.Visible;
							causeslayout.Visibility = Android.Views.ViewStates.Gone;
							hostlayout.Visibility = Android.Views.ViewStates.Gone;
							transmissionlayout.Visibility = Android.Views.ViewStates.Gone;
							clinicalsignslayout.Visibility = Android.Views.ViewStates.Gone;
							preventionlayout.Visibility = Android.Views.ViewStates.Gone;
							this.CurrentTab = 0;

							break;
						}
					case "Causes":
						{
							activeTab = 1;
							symtompslayout.Visibility = Android.Views.ViewStates.Gone;
							causeslayout.Visibility = Android.Views.ViewStates.Visible;
							hostlayout.Visibility = Android.Views.ViewStates.Gone;
							transmissionlayout.Visibility = Android.Views.ViewStates.Gone;
							clinicalsignslayout.Visibility = Android.Views.ViewStates.Gone;
							preventionlayout.Visibility = Android.Views.ViewStates.Gone;
							this.CurrentTab = 1;

							break;
						}
					case "Host":
						{
							activeTab = 2;
							symtompslayout.Visibility = Android.Views.ViewStates.Gone;
							causeslayout.Visibility = Android.Views.ViewStates.Gone;
							hostlayout.Visibility = Android.Views.ViewStates.Visible;
							transmissionlayout.Visibility = Android.Views.ViewStates.Gone;
							clinicalsignslayout.Visibility = Android.Views.ViewStates.Gone;
							preventionlayout.Visibility = Android.Views.ViewStates.Gone;
							this.CurrentTab = 2;

							break;
						}
					case "Transmission":
						{
							activeTab = 3;
							symtompslayout.Visibility = Android.Views.ViewStates.Gone;
							causeslayout.Visibility = Android.Views.ViewStates.Gone;
							hostlayout.Visibility = Android.Views.ViewStates.Gone;
							transmissionlayout.Visibility = Android.Views.ViewStates.Visible;
							clinicalsignslayout.Visibility = Android.Views.ViewStates.Gone;
							preventionlayout.Visibility = Android.Views.ViewStates.Gone;
							this.CurrentTab = 3;

							break;
						}
					case "Clinical Signs":
						{
							activeTab = 4;
							symtompslayout.Visibility = Android.Views.ViewStates.Gone;
							causeslayout.Visibility = Android.Views.ViewStates.Gone;
							hostlayout.Visibility = Android.Views.ViewStates.Gone;
							transmissionlayout.Visibility = Android.Views.ViewStates.Gone;
							clinicalsignslayout.Visibility = Android.Views.ViewStates.Visible;
							preventionlayout.Visibility = Android.Views.ViewStates.Gone;
							this.CurrentTab = 4;

							break;
						}
					case "Prevention":
						{

							activeTab = 5;
							symtompslayout.Visibility = Android.Views.ViewStates.Gone;
							causeslayout.Visibility = Android.Views.ViewStates.Gone;
							hostlayout.Visibility = Android.Views.ViewStates.Gone;
							transmissionlayout.Visibility = Android.Views.ViewStates.Gone;
							clinicalsignslayout.Visibility = Android.Views.ViewStates.Gone;
							preventionlayout.Visibility = Android.Views.ViewStates.Visible;
							this.CurrentTab = 5;

							break;
						}

				}
				Android.Views.View view1 = tabhost1.TabWidget.GetChildAt(this.CurrentTab);

				Android.Widget.TextView tv = (Android.Widget.TextView)view1.FindViewById(Android.Resource.Id.Title);

				Android.Graphics.Color colorr = base.Resources.GetColor(Resource.Color.WhiteSmoke);
				tv.SetTextColor(colorr);

				result = true;
			}

			return result;
		}

		private void displaySelectedFragment(Android.Support.V4.App.Fragment fragment, string tag)
		{
			Android.Support.V4.App.FragmentTransaction fragmentTransaction = Zoonoses.dograbiesfragment.fm.BeginTransaction();
			fragmentTransaction.Replace(Resource.Id.content_frame, fragment).AddToBackStack(tag);
			fragmentTransaction.Commit();
		}

		public void onBackPressed()
		{
			Android.Support.V4.App.Fragment fragment = new Zoonoses.dogindexfragment();
			this.displaySelectedFragment(fragment, "dogindexfragment");
		}

		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			Zoonoses.dograbiesfragment.view = inflater.Inflate(Resource.Layout.DogsRabiesFragment, container, false);
			Android.Widget.ImageView btn_back = (Android.Widget.ImageView)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.mainmenuback);
			btn_back.SetOnClickListener(this);
			Android.Widget.TabHost tabHost1 = (Android.Widget.TabHost)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.TabhostBite);
			tabHost1.Setup();
			tabHost1.TabWidget.SetDividerDrawable(Resource.Drawable.tab_divider);


			Android.Widget.TabHost.TabSpec tabSpec;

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

			activeTab = 0;
			for (int i = 0; i < tabHost1.TabWidget.ChildCount; i++)
			{
				if (i == 0)
				{
					Android.Views.View tabview = tabHost1.TabWidget.GetChildAt(i);

					Android.Graphics.Color background_color = base.Resources.GetColor(Resource.Color.background_too_light);

					tabview.SetBackgroundColor(background_color);

					Android.Widget.TextView tv = (Android.Widget.TextView)tabview.FindViewById(Android.Resource.Id.Title);

					Android.Graphics.Color text_color = base.Resources.GetColor(Resource.Color.WhiteSmoke);
					tv.SetTextColor(text_color);
				}
				else
				{
					Android.Views.View view1 = tabHost1.TabWidget.GetChildAt(i);

					Android.Graphics.Color background_color2 = base.Resources.GetColor(Resource.Color.background_too_light);

					view1.SetBackgroundColor(background_color2);

					Android.Widget.TextView tv1 = (Android.Widget.TextView)view1.FindViewById(Android.Resource.Id.Title);

					Android.Graphics.Color text_color1 = base.Resources.GetColor(Resource.Color.White);
					tv1.SetTextColor(text_color1);
				}

				tabHost1.SetOnTabChangedListener(this);
			}

			Android.Text.SpannableString posste = new Android.Text.SpannableString("Post exposure vaccination on 0-day (the day starts within 24 hours after bite), 3rd, 7th and between 21- 28th day.");

			posste.SetSpan(new Android.Text.Style.SuperscriptSpan(), 81, 83, Android.Text.SpanTypes.ExclusiveExclusive);
			posste.SetSpan(new Android.Text.Style.RelativeSizeSpan(0.75f), 81, 83, Android.Text.SpanTypes.ExclusiveExclusive);
			posste.SetSpan(new Android.Text.Style.SuperscriptSpan(), 86, 88, Android.Text.SpanTypes.ExclusiveExclusive);
			posste.SetSpan(new Android.Text.Style.RelativeSizeSpan(0.75f), 86, 88, Android.Text.SpanTypes.ExclusiveExclusive);
			posste.SetSpan(new Android.Text.Style.SuperscriptSpan(), 107, 110, Android.Text.SpanTypes.ExclusiveExclusive);
			posste.SetSpan(new Android.Text.Style.RelativeSizeSpan(0.75f), 107, 110, Android.Text.SpanTypes.ExclusiveExclusive);
			Android.Widget.TextView poststx = (Android.Widget.TextView)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.poststx);
			poststx.SetText(posste, Android.Widget.TextView.BufferType.Spannable);

			Android.Text.SpannableString annualste = new Android.Text.SpannableString("If the animal is immunized annually 0 day, 3rd and 7th day, put the animal under observation for 10 days. If the animal is died, should follow the full regimen (4doses).");
			annualste.SetSpan(new Android.Text.Style.SuperscriptSpan(), 44, 46, Android.Text.SpanTypes.ExclusiveExclusive);
			annualste.SetSpan(new Android.Text.Style.RelativeSizeSpan(0.75f), 44, 46, Android.Text.SpanTypes.ExclusiveExclusive);
			annualste.SetSpan(new Android.Text.Style.SuperscriptSpan(), 52, 54, Android.Text.SpanTypes.ExclusiveExclusive);
			annualste.SetSpan(new Android.Text.Style.RelativeSizeSpan(0.75f), 52, 54, Android.Text.SpanTypes.ExclusiveExclusive);
			Android.Widget.TextView annualstx = (Android.Widget.TextView)Zoonoses.dograbiesfragment.view.FindViewById(Resource.Id.annualstx);
			annualstx.SetText(annualste, Android.Widget.TextView.BufferType.Spannable);
			return Zoonoses.dograbiesfragment.view;
		}
	}
}
