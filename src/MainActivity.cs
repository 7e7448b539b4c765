/*
 * Hosts the app's only screen: a toolbar, a navigation drawer and one content frame in which
 * English or Tamil content fragments are swapped, each identified by a string tag, with every
 * Tamil tag being the English tag prefixed with "Tamil". The chosen language is kept in a static
 * field so it outlives Recreate(). OnCreate applies that language as the resource locale, inflates
 * the layout and calls DisplayCurrentFragment, which either adds a home fragment to an empty frame
 * or swaps the restored fragment for its counterpart in the active language. Drawer menu items and
 * the two language labels change the content or the language, and every transaction goes through
 * two helpers that push it on the back stack under its tag. OnBackPressed reads the tag of the
 * entry below the top and, when that entry is in the other language, flips the stored language and
 * recreates the activity before popping.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;
using Android.Graphics;
using Android.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using static Android.Support.Design.Widget.NavigationView;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V4.Content;
using Android.Views.Animations;
using Android.Support.V4.Graphics;
using Android.Views.InputMethods;
using Android.Support.V4.Graphics.Drawable;
using Android.Support.V7.Graphics.Drawable;
using Android.Content.Res;
using Android.Util;
using Java.Util;
using Fragment = Android.Support.V4.App.Fragment;
namespace Zoonoses
{
    /// <summary>
    /// Makes this activity the launcher entry point. The NoActionBar theme leaves the top bar to
    /// the Toolbar in the layout, which the drawer toggle below is attached to.
    /// </summary>
    [Activity(Label = "", MainLauncher = true, Icon = "@drawable/AppIcon", Theme = "@style/AppTheme.NoActionBar")]
    public class MainActivity : AppCompatActivity, NavigationView.IOnNavigationItemSelectedListener, View.IOnClickListener
    {
        /// <summary>
        /// Shared fragment manager used by every helper in this class. It is static, so after
        /// Recreate() the new instance's OnCreate overwrites it with its own
        /// SupportFragmentManager. It must be assigned before DisplayCurrentFragment,
        /// getVisibleFragment or either display helper runs, because they dereference it without
        /// checking.
        /// </summary>
        public static Android.Support.V4.App.FragmentManager fm;
        HomeFragment homefragment;
        /// <summary>
        /// Language code shared by all instances: "en", "ta" or null. It is static so the value
        /// survives Recreate(), which builds a new activity instance that reads it in OnCreate.
        /// Null means no language has been picked yet, and every check here treats null as English.
        /// Nothing in this class writes it to storage, so it lasts only as long as the process.
        /// </summary>
        static string LanguageCodevalue=null;
        /// <summary>
        /// CurrentTag receives the tag of the fragment DisplayCurrentFragment finds in the content
        /// frame. PreviousTag is mostly set there to the other-language tag that a language switch
        /// replaces, and it is cleared when home is shown because the frame had no usable tag.
        /// </summary>
        string PreviousTag = string.Empty, CurrentTag = string.Empty;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Must run first. Besides setting up the activity, the base call restores the fragment
            // manager's saved state, so after Recreate() the fragment that was showing is back in
            // content_frame before DisplayCurrentFragment looks for it.
            base.OnCreate(savedInstanceState);

            // The locale is changed on the activity's own Resources before SetContentView, so the
            // layout and drawer menu inflated below resolve their strings for the chosen language.
            Resources res = this.Resources;
            DisplayMetrics dm = res.DisplayMetrics;
            Android.Content.Res.Configuration conf = res.Configuration;
            // A stored code wins; otherwise "en" is forced, so a first launch always uses English
            // resources whatever the device language. For example, after the Tamil label is
            // tapped, the field holds "ta" and Locale("ta") is set here.
            if (LanguageCodevalue != null)
            {
                conf.SetLocale(new Locale(LanguageCodevalue));
            }
            else
            {
                conf.SetLocale(new Locale("en"));
            }
            // conf is the Resources' own configuration object, changed in place by SetLocale.
            // UpdateConfiguration pushes it back together with the current display metrics so
            // later lookups use the new locale.
            res.UpdateConfiguration(conf, dm);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activity_main);

            // The toolbar and drawer are looked up from activity_main and used without null
            // checks, so both ids must exist in that layout.
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            var drawerLayout = FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.drawer_layout);
            // The toggle links the drawer to the toolbar's navigation icon. Tapping the icon opens
            // or closes the drawer, and the two string resources are the accessibility
            // descriptions for the open and closed states.
            var toggle = new Android.Support.V7.App.ActionBarDrawerToggle(
                        this, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            // Registering the toggle as a drawer listener lets it animate the icon as the drawer
            // slides.
            drawerLayout.AddDrawerListener(toggle);
           
            // Tints the icon with the app's primary colour. SyncState comes afterwards so the icon
            // matches the drawer's current open or closed state, including a state restored after
            // Recreate().
            toggle.DrawerArrowDrawable.Color = ContextCompat.GetColor(this, Resource.Color.colorPrimary);
            toggle.SyncState();

            // Drawer menu taps are routed to OnNavigationItemSelected in this class.
            var navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            navigationView.SetNavigationItemSelectedListener(this);
            // The English and Tamil labels both report to OnClick, which tells them apart by view
            // id.
            var englishlanguage = FindViewById<TextView>(Resource.Id.English);
            englishlanguage.SetOnClickListener(this);
            var tamillanguage = FindViewById<TextView>(Resource.Id.Tamil);
            tamillanguage.SetOnClickListener(this);
           
            // Assigned before DisplayCurrentFragment, which reads content_frame through this
            // manager.
            fm = SupportFragmentManager;
                // Passes the static language; inside the method a parameter of the same name
                // shadows the field.
                DisplayCurrentFragment(LanguageCodevalue);
           
        }
        /// <summary>
        /// Replaces the default back handling. With an empty back stack nothing happens. With one
        /// entry the activity finishes. Otherwise the top entry is popped, but first the language
        /// is switched when the entry underneath belongs to the other language.
        /// </summary>
        public override void OnBackPressed()
        {
            // Refreshed here as well so the static always points at this instance's manager.
            fm = SupportFragmentManager;
            if (fm != null && fm.BackStackEntryCount > 0)
            {
                // Back-stack entries are numbered from 0, so the entry below the top sits at Count
                // - 2. For example, a stack of [HomeFragment, cattleindexfragment,
                // Tamilcattleindexfragment] has Count 3, which gives index 1,
                // "cattleindexfragment".
                int previousIndex = SupportFragmentManager.BackStackEntryCount - 1 - 1; // -1 to make this index-based, another -1 to get previous fragment
                // A Count of 1 gives -1. This happens when only the fragment added at startup
                // remains, and the activity finishes instead of popping to an empty frame.
                if (previousIndex >= 0)
                {
                    Android.Support.V4.App.FragmentManager.IBackStackEntry previousFragment =
                         SupportFragmentManager.GetBackStackEntryAt(previousIndex);

                    // The entry name is the tag passed to AddToBackStack by the two display
                    // helpers, which is also the fragment's tag. It is checked for null below
                    // before Contains is called.
                    string previosFragmentName = previousFragment.Name;

                    Resources res = this.Resources;
                    DisplayMetrics dm = res.DisplayMetrics;
                    Android.Content.Res.Configuration conf = res.Configuration;
                    // While no language has been picked, this class pushes only English tags, so a
                    // plain pop is enough.
                    if (LanguageCodevalue != null && previosFragmentName != null)
                    {
                        // Language is Tamil but the previous screen is English. The stored code
                        // becomes "en" before Recreate() so the rebuilt activity's OnCreate
                        // applies the English locale. Contains is a case-sensitive substring test,
                        // so Tamil tags must keep the exact "Tamil" spelling to be recognised.
                        if (string.Equals(LanguageCodevalue, "ta") && !previosFragmentName.Contains("Tamil"))
                        {
                            LanguageCodevalue = "en";
                            Recreate();
                            fm.PopBackStack();
                        }
                        else if (string.Equals(LanguageCodevalue, "en") && previosFragmentName.Contains("Tamil"))
                        {
                            LanguageCodevalue = "ta";
                            Recreate();
                            fm.PopBackStack();
                        }
                        else
                            fm.PopBackStack();
                    }
                    else
                        fm.PopBackStack();
                }
                else
                    Finish();
            }
        }
        /// <summary>
        /// Rebuilds a screen from a tag: a fresh instance of the class whose tag matches is created
        /// and shown with displaySelectedFragment, which pushes a new back-stack entry. A null or
        /// empty tag does nothing. A non-empty tag that matches no branch leaves the plain Fragment
        /// and empty tag in place, and that is what gets displayed.
        /// </summary>
        public void displayPreviousFragment(string previousTag)
        {
            // Placeholder kept only when no branch below matches.
            Fragment fragment = new Fragment();
            string fragmenttag = string.Empty;
            if (!string.IsNullOrEmpty(previousTag))
            {
                // English tags come first and Tamil tags second. In every branch the tag being
                // matched is also the tag given to the new fragment, so the screen comes back
                // under the same name.
                if (string.Equals(previousTag, "HomeFragment"))
                {
                    // Each branch creates a new instance. No arguments or state from the earlier
                    // fragment with this tag are passed to it.
                    fragment = new HomeFragment();
                    fragmenttag = "HomeFragment";
                }
                else if (string.Equals(previousTag, "AboutFragment"))
                {
                    fragment = new AboutFragment();
                    fragmenttag = "AboutFragment";
                }
                else if (string.Equals(previousTag, "cattleindexfragment"))
                {
                    // Cattle group: an index screen, a detail screen and four topic screens,
                    // matched in that order.
                    fragment = new cattleindexfragment();
                    fragmenttag = "cattleindexfragment";
                }
                else if (string.Equals(previousTag, "cattledetailfragment"))
                {
                    fragment = new cattledetailfragment();
                    fragmenttag = "cattledetailfragment";
                }
                else if (string.Equals(previousTag, "cbrucellosisfragment"))
                {
                    fragment = new cbrucellosisfragment();
                    fragmenttag = "cbrucellosisfragment";
                }
                else if (string.Equals(previousTag, "ctuberculosisfragment"))
                {
                    fragment = new ctuberculosisfragment();
                    fragmenttag = "ctuberculosisfragment";
                }
                else if (string.Equals(previousTag, "cleptospirosisfragment"))
                {
                    fragment = new cleptospirosisfragment();
                    fragmenttag = "cleptospirosisfragment";
                }
                else if (string.Equals(previousTag, "crabiesfragment"))
                {
                    fragment = new crabiesfragment();
                    fragmenttag = "crabiesfragment";
                }
                else if (string.Equals(previousTag, "birdsindexfragment"))
                {
                    // Bird group: an index plus four topic screens. For example,
                    // "birdsindexfragment" yields a new birdsindexfragment tagged
                    // "birdsindexfragment".
                    fragment = new birdsindexfragment();
                    fragmenttag = "birdsindexfragment";
                }
                else if (string.Equals(previousTag, "birdsinfluenzafragment"))
                {
                    fragment = new birdsinfluenzafragment();
                    fragmenttag = "birdsinfluenzafragment";
                }
                else if (string.Equals(previousTag, "birdsaspergillosisfragment"))
                {
                    fragment = new birdsaspergillosisfragment();
                    fragmenttag = "birdsaspergillosisfragment";
                }
                else if (string.Equals(previousTag, "birdspsittacosisfragment"))
                {
                    fragment = new birdspsittacosisfragment();
                    fragmenttag = "birdspsittacosisfragment";
                }
                else if (string.Equals(previousTag, "birdshistoplasmosisfragment"))
                {
                    fragment = new birdshistoplasmosisfragment();
                    fragmenttag = "birdshistoplasmosisfragment";
                }
                else if (string.Equals(previousTag, "dogindexfragment"))
                {
                    // Dog group: an index plus four topic screens.
                    fragment = new dogindexfragment();
                    fragmenttag = "dogindexfragment";
                }
                else if (string.Equals(previousTag, "doghydatidosisfragment"))
                {
                    fragment = new doghydatidosisfragment();
                    fragmenttag = "doghydatidosisfragment";
                }
                else if (string.Equals(previousTag, "dogleptospirosisfragment"))
                {
                    fragment = new dogleptospirosisfragment();
                    fragmenttag = "dogleptospirosisfragment";
                }
                else if (string.Equals(previousTag, "dograbiesfragment"))
                {
                    fragment = new dograbiesfragment();
                    fragmenttag = "dograbiesfragment";
                }
                else if (string.Equals(previousTag, "dogscabiesfragment"))
                {
                    fragment = new dogscabiesfragment();
                    fragmenttag = "dogscabiesfragment";
                }
                else if (string.Equals(previousTag, "pigindexfragment"))
                {
                    // Pig group: an index plus two topic screens.
                    fragment = new pigindexfragment();
                    fragmenttag = "pigindexfragment";
                }
                else if (string.Equals(previousTag, "pigjapanesefragment"))
                {
                    fragment = new pigjapanesefragment();
                    fragmenttag = "pigjapanesefragment";
                }
                else if (string.Equals(previousTag, "pigtaeniasisfragment"))
                {
                    fragment = new pigtaeniasisfragment();
                    fragmenttag = "pigtaeniasisfragment";
                }
                else if (string.Equals(previousTag, "catindexfragment"))
                {
                    // Cat and monkey screens close the English half of the chain.
                    fragment = new catindexfragment();
                    fragmenttag = "catindexfragment";
                }
                else if (string.Equals(previousTag, "cattoxoplasmosisfragment"))
                {
                    fragment = new cattoxoplasmosisfragment();
                    fragmenttag = "cattoxoplasmosisfragment";
                }
                else if (string.Equals(previousTag, "monkeykyasanurfragment"))
                {
                    fragment = new monkeykyasanurfragment();
                    fragmenttag = "monkeykyasanurfragment";
                }
                else if (string.Equals(previousTag, "monkeyindexfragment"))
                {
                    fragment = new monkeyindexfragment();
                    fragmenttag = "monkeyindexfragment";
                }
                else if (string.Equals(previousTag, "TamilHomeFragment"))
                {
                    // Tamil half of the chain. These tags differ from the English ones only by the
                    // "Tamil" prefix, so an exact comparison never confuses the two halves.
                    fragment = new TamilHomeFragment();
                    fragmenttag = "TamilHomeFragment";
                }
                else if (string.Equals(previousTag, "TamilAboutFragment"))
                {
                    fragment = new TamilAboutFragment();
                    fragmenttag = "TamilAboutFragment";
                }
                else if (string.Equals(previousTag, "Tamilcattleindexfragment"))
                {
                    fragment = new Tamilcattleindexfragment();
                    fragmenttag = "Tamilcattleindexfragment";
                }
                else if (string.Equals(previousTag, "Tamilcattledetailfragment"))
                {
                    fragment = new Tamilcattledetailfragment();
                    fragmenttag = "Tamilcattledetailfragment";
                }
                else if (string.Equals(previousTag, "Tamilcbrucellosisfragment"))
                {
                    fragment = new Tamilcbrucellosisfragment();
                    fragmenttag = "Tamilcbrucellosisfragment";
                }
                else if (string.Equals(previousTag, "Tamilctuberculosisfragment"))
                {
                    fragment = new Tamilctuberculosisfragment();
                    fragmenttag = "Tamilctuberculosisfragment";
                }
                else if (string.Equals(previousTag, "Tamilcleptospirosisfragment"))
                {
                    fragment = new Tamilcleptospirosisfragment();
                    fragmenttag = "Tamilcleptospirosisfragment";
                }
                else if (string.Equals(previousTag, "Tamilcrabiesfragment"))
                {
                    fragment = new Tamilcrabiesfragment();
                    fragmenttag = "Tamilcrabiesfragment";
                }
                else if (string.Equals(previousTag, "Tamilbirdsindexfragment"))
                {
                    fragment = new Tamilbirdsindexfragment();
                    fragmenttag = "Tamilbirdsindexfragment";
                }
                else if (string.Equals(previousTag, "Tamilbirdsinfluenzafragment"))
                {
                    fragment = new Tamilbirdsinfluenzafragment();
                    fragmenttag = "Tamilbirdsinfluenzafragment";
                }
                else if (string.Equals(previousTag, "Tamilbirdsaspergillosisfragment"))
                {
                    fragment = new Tamilbirdsaspergillosisfragment();
                    fragmenttag = "Tamilbirdsaspergillosisfragment";
                    // This branch and the three after it are the only ones in this method that
                    // also record PreviousTag.
                    PreviousTag = "Tamilbirdsaspergillosisfragment";
                }
                else if (string.Equals(previousTag, "Tamilbirdspsittacosisfragment"))
                {
                    fragment = new Tamilbirdspsittacosisfragment();
                    fragmenttag = "Tamilbirdspsittacosisfragment";
                    PreviousTag = "Tamilbirdspsittacosisfragment";
                }
                else if (string.Equals(previousTag, "Tamilbirdshistoplasmosisfragment"))
                {
                    fragment = new Tamilbirdshistoplasmosisfragment();
                    fragmenttag = "Tamilbirdshistoplasmosisfragment";
                    PreviousTag = "Tamilbirdshistoplasmosisfragment";
                }
                else if (string.Equals(previousTag, "Tamildogindexfragment"))
                {
                    fragment = new Tamildogindexfragment();
                    fragmenttag = "Tamildogindexfragment";
                    PreviousTag = "Tamildogindexfragment";
                }
                else if (string.Equals(previousTag, "Tamildoghydatidosisfragment"))
                {
                    // From here to the end of the chain, PreviousTag is left as it was.
                    fragment = new Tamildoghydatidosisfragment();
                    fragmenttag = "Tamildoghydatidosisfragment";
                }
                else if (string.Equals(previousTag, "Tamildogleptospirosisfragment"))
                {
                    fragment = new Tamildogleptospirosisfragment();
                    fragmenttag = "Tamildogleptospirosisfragment";
                }
                else if (string.Equals(previousTag, "Tamildograbiesfragment"))
                {
                    fragment = new Tamildograbiesfragment();
                    fragmenttag = "Tamildograbiesfragment";
                }
                else if (string.Equals(previousTag, "Tamildogscabiesfragment"))
                {
                    fragment = new Tamildogscabiesfragment();
                    fragmenttag = "Tamildogscabiesfragment";
                }
                else if (string.Equals(previousTag, "Tamilpigindexfragment"))
                {
                    fragment = new Tamilpigindexfragment();
                    fragmenttag = "Tamilpigindexfragment";
                }
                else if (string.Equals(previousTag, "Tamilpigjapanesefragment"))
                {
                    fragment = new Tamilpigjapanesefragment();
                    fragmenttag = "Tamilpigjapanesefragment";
                }
                else if (string.Equals(previousTag, "Tamilpigtaeniasisfragment"))
                {
                    fragment = new Tamilpigtaeniasisfragment();
                    fragmenttag = "Tamilpigtaeniasisfragment";
                }
                else if (string.Equals(previousTag, "Tamilmonkeyindexfragment"))
                {
                    fragment = new Tamilmonkeyindexfragment();
                    fragmenttag = "Tamilmonkeyindexfragment";
                }
                else if (string.Equals(previousTag, "Tamilcattoxoplasmosisfragment"))
                {
                    fragment = new Tamilcattoxoplasmosisfragment();
                    fragmenttag = "Tamilcattoxoplasmosisfragment";
                }
                else if (string.Equals(previousTag, "Tamilcatindexfragment"))
                {
                    fragment = new Tamilcatindexfragment();
                    fragmenttag = "Tamilcatindexfragment";
                }
                else if (string.Equals(previousTag, "Tamilmonkeykyasanurfragment"))
                {
                    fragment = new Tamilmonkeykyasanurfragment();
                    fragmenttag = "Tamilmonkeykyasanurfragment";
                }
                // Runs for every non-empty tag, matched or not.
                displaySelectedFragment(fragment, fragmenttag);
            }
        }
        /// <summary>
        /// Brings the content frame in line with the given language code. An empty frame gets that
        /// language's home fragment through an Add. A restored fragment in the other language is
        /// replaced by its counterpart, and one already in the right language is left alone. A
        /// fragment without a tag is replaced by the home fragment.
        /// </summary>
        public void DisplayCurrentFragment(string LanguageCodevalue)
        {
            // Only "ta" selects Tamil. Null, empty or any other code falls through to the English
            // branch.
            if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
            {
                // On a fresh start the frame is empty and this is null. After Recreate() the
                // fragment manager has already restored the previous instance's fragment here, tag
                // included.
                Fragment currentfragment = fm.FindFragmentById(Resource.Id.content_frame);
                Fragment fragment = new Fragment();
                string fragmenttag = string.Empty;
                // An empty frame with "ta" can occur when the activity starts fresh while the
                // static still holds "ta" from earlier in the same process. Add is used because
                // there is nothing to replace.
                if (currentfragment == null)
                {
                    fragment = new TamilHomeFragment();
                    AdddisplaySelectedFragment(fragment, "TamilHomeFragment");
                    CurrentTag = "HomeFragment";
                }
                else
                {
                    // The tag is the one the display helpers passed in, so it follows the naming
                    // scheme used in the branches below.
                    CurrentTag = currentfragment.Tag;
                    if (!string.IsNullOrEmpty(CurrentTag))
                    {
                        // English tags map to their Tamil twins, and PreviousTag records the
                        // English tag that is being replaced. For example, a restored
                        // "dograbiesfragment" becomes a new Tamildograbiesfragment tagged
                        // "Tamildograbiesfragment", with PreviousTag "dograbiesfragment".
                        if (string.Equals(CurrentTag, "HomeFragment"))
                        {
                            fragment = new TamilHomeFragment();
                            fragmenttag = "TamilHomeFragment";
                            PreviousTag = "HomeFragment";
                        }
                        else if (string.Equals(CurrentTag, "AboutFragment"))
                        {
                            fragment = new TamilAboutFragment();
                            fragmenttag = "TamilAboutFragment";
                            PreviousTag = "AboutFragment";
                        }
                        else if (string.Equals(CurrentTag, "cattleindexfragment"))
                        {
                            fragment = new Tamilcattleindexfragment();
                            fragmenttag = "Tamilcattleindexfragment";
                            PreviousTag = "cattleindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "cattledetailfragment"))
                        {
                            // The replacement gets no arguments from this call, only a new
                            // instance of the Tamil class.
                            fragment = new Tamilcattledetailfragment();
                            fragmenttag = "Tamilcattledetailfragment";
                            PreviousTag = "cattledetailfragment";
                        }
                        else if (string.Equals(CurrentTag, "cbrucellosisfragment"))
                        {
                            fragment = new Tamilcbrucellosisfragment();
                            fragmenttag = "Tamilcbrucellosisfragment";
                            PreviousTag = "cbrucellosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "ctuberculosisfragment"))
                        {
                            fragment = new Tamilctuberculosisfragment();
                            fragmenttag = "Tamilctuberculosisfragment";
                            PreviousTag = "ctuberculosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "cleptospirosisfragment"))
                        {
                            fragment = new Tamilcleptospirosisfragment();
                            fragmenttag = "Tamilcleptospirosisfragment";
                            PreviousTag = "cleptospirosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "crabiesfragment"))
                        {
                            fragment = new Tamilcrabiesfragment();
                            fragmenttag = "Tamilcrabiesfragment";
                            PreviousTag = "crabiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "birdsindexfragment"))
                        {
                            // Same mapping for the bird screens: each English bird tag is swapped
                            // for the Tamil tag with the same suffix.
                            fragment = new Tamilbirdsindexfragment();
                            fragmenttag = "Tamilbirdsindexfragment";
                            PreviousTag = "birdsindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "birdsinfluenzafragment"))
                        {
                            fragment = new Tamilbirdsinfluenzafragment();
                            fragmenttag = "Tamilbirdsinfluenzafragment";
                            PreviousTag = "birdsinfluenzafragment";
                        }
                        else if (string.Equals(CurrentTag, "birdsaspergillosisfragment"))
                        {
                            fragment = new Tamilbirdsaspergillosisfragment();
                            fragmenttag = "Tamilbirdsaspergillosisfragment";
                            PreviousTag = "birdsaspergillosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "birdspsittacosisfragment"))
                        {
                            fragment = new Tamilbirdspsittacosisfragment();
                            fragmenttag = "Tamilbirdspsittacosisfragment";
                            PreviousTag = "birdspsittacosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "birdshistoplasmosisfragment"))
                        {
                            fragment = new Tamilbirdshistoplasmosisfragment();
                            fragmenttag = "Tamilbirdshistoplasmosisfragment";
                            PreviousTag = "birdshistoplasmosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "dogindexfragment"))
                        {
                            // Dog screens follow the same pattern.
                            fragment = new Tamildogindexfragment();
                            fragmenttag = "Tamildogindexfragment";
                            PreviousTag = "dogindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "doghydatidosisfragment"))
                        {
                            fragment = new Tamildoghydatidosisfragment();
                            fragmenttag = "Tamildoghydatidosisfragment";
                            PreviousTag = "doghydatidosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "dogleptospirosisfragment"))
                        {
                            fragment = new Tamildogleptospirosisfragment();
                            fragmenttag = "Tamildogleptospirosisfragment";
                            PreviousTag = "dogleptospirosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "dograbiesfragment"))
                        {
                            fragment = new Tamildograbiesfragment();
                            fragmenttag = "Tamildograbiesfragment";
                            PreviousTag = "dograbiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "dogscabiesfragment"))
                        {
                            fragment = new Tamildogscabiesfragment();
                            fragmenttag = "Tamildogscabiesfragment";
                            PreviousTag = "dogscabiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "pigindexfragment"))
                        {
                            // Pig screens follow the same pattern.
                            fragment = new Tamilpigindexfragment();
                            fragmenttag = "Tamilpigindexfragment";
                            PreviousTag = "pigindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "pigjapanesefragment"))
                        {
                            fragment = new Tamilpigjapanesefragment();
                            fragmenttag = "Tamilpigjapanesefragment";
                            PreviousTag = "pigjapanesefragment";
                        }
                        else if (string.Equals(CurrentTag, "pigtaeniasisfragment"))
                        {
                            fragment = new Tamilpigtaeniasisfragment();
                            fragmenttag = "Tamilpigtaeniasisfragment";
                            PreviousTag = "pigtaeniasisfragment";
                        }
                        else if (string.Equals(CurrentTag, "catindexfragment"))
                        {
                            // Cat and monkey screens end the English-to-Tamil half.
                            fragment = new Tamilcatindexfragment();
                            fragmenttag = "Tamilcatindexfragment";
                            PreviousTag = "catindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "cattoxoplasmosisfragment"))
                        {
                            fragment = new Tamilcattoxoplasmosisfragment();
                            fragmenttag = "Tamilcattoxoplasmosisfragment";
                            PreviousTag = "cattoxoplasmosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "monkeykyasanurfragment"))
                        {
                            fragment = new Tamilmonkeykyasanurfragment();
                            fragmenttag = "Tamilmonkeykyasanurfragment";
                            PreviousTag = "monkeykyasanurfragment";
                        }
                        else if (string.Equals(CurrentTag, "monkeyindexfragment"))
                        {
                            fragment = new Tamilmonkeyindexfragment();
                            fragmenttag = "Tamilmonkeyindexfragment";
                            PreviousTag = "monkeyindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "TamilHomeFragment"))
                        {
                            fragment = new TamilHomeFragment();
                            fragmenttag = "TamilHomeFragment";
                        }
                        else if (string.Equals(CurrentTag, "TamilAboutFragment"))
                        {
                            fragment = new TamilAboutFragment();
                            fragmenttag = "TamilAboutFragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcattleindexfragment"))
                        {
                            fragment = new Tamilcattleindexfragment();
                            fragmenttag = "Tamilcattleindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcattledetailfragment"))
                        {
                            fragment = new Tamilcattledetailfragment();
                            fragmenttag = "Tamilcattledetailfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcbrucellosisfragment"))
                        {
                            fragment = new Tamilcbrucellosisfragment();
                            fragmenttag = "Tamilcbrucellosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilctuberculosisfragment"))
                        {
                            fragment = new Tamilctuberculosisfragment();
                            fragmenttag = "Tamilctuberculosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcleptospirosisfragment"))
                        {
                            fragment = new Tamilcleptospirosisfragment();
                            fragmenttag = "Tamilcleptospirosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcrabiesfragment"))
                        {
                            fragment = new Tamilcrabiesfragment();
                            fragmenttag = "Tamilcrabiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdsindexfragment"))
                        {
                            fragment = new Tamilbirdsindexfragment();
                            fragmenttag = "Tamilbirdsindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdsinfluenzafragment"))
                        {
                            fragment = new Tamilbirdsinfluenzafragment();
                            fragmenttag = "Tamilbirdsinfluenzafragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdsaspergillosisfragment"))
                        {
                            fragment = new Tamilbirdsaspergillosisfragment();
                            fragmenttag = "Tamilbirdsaspergillosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdspsittacosisfragment"))
                        {
                            fragment = new Tamilbirdspsittacosisfragment();
                            fragmenttag = "Tamilbirdspsittacosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdshistoplasmosisfragment"))
                        {
                            fragment = new Tamilbirdshistoplasmosisfragment();
                            fragmenttag = "Tamilbirdshistoplasmosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildogindexfragment"))
                        {
                            fragment = new Tamildogindexfragment();
                            fragmenttag = "Tamildogindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildoghydatidosisfragment"))
                        {
                            fragment = new Tamildoghydatidosisfragment();
                            fragmenttag = "Tamildoghydatidosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildogleptospirosisfragment"))
                        {
                            fragment = new Tamildogleptospirosisfragment();
                            fragmenttag = "Tamildogleptospirosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildograbiesfragment"))
                        {
                            fragment = new Tamildograbiesfragment();
                            fragmenttag = "Tamildograbiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildogscabiesfragment"))
                        {
                            fragment = new Tamildogscabiesfragment();
                            fragmenttag = "Tamildogscabiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilpigindexfragment"))
                        {
                            fragment = new Tamilpigindexfragment();
                            fragmenttag = "Tamilpigindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilpigjapanesefragment"))
                        {
                            fragment = new Tamilpigjapanesefragment();
                            fragmenttag = "Tamilpigjapanesefragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilpigtaeniasisfragment"))
                        {
                            fragment = new Tamilpigtaeniasisfragment();
                            fragmenttag = "Tamilpigtaeniasisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcatindexfragment"))
                        {
                            fragment = new Tamilcatindexfragment();
                            fragmenttag = "Tamilcatindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcattoxoplasmosisfragment"))
                        {
                            fragment = new Tamilcattoxoplasmosisfragment();
                            fragmenttag = "Tamilcattoxoplasmosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilmonkeykyasanurfragment"))
                        {
                            fragment = new Tamilmonkeykyasanurfragment();
                            fragmenttag = "Tamilmonkeykyasanurfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilmonkeyindexfragment"))
                        {
                            fragment = new Tamilmonkeyindexfragment();
                            fragmenttag = "Tamilmonkeyindexfragment";
                        }
                        // Replace only when the tag changes. For example, "Tamilcatindexfragment"
                        // maps to itself, so nothing happens, while "catindexfragment" maps to
                        // "Tamilcatindexfragment", which is shown and pushed. A tag that no branch
                        // lists leaves fragmenttag empty, so it differs and the plain Fragment is
                        // shown under an empty tag.
                        if (!string.Equals(fragmenttag, CurrentTag))
                            displaySelectedFragment(fragment, fragmenttag);
                    }
                    else
                    {
                        // The restored fragment has a null or empty tag, so the Tamil home screen
                        // replaces it and both tags are reset.
                        fragment = new TamilHomeFragment();
                        displaySelectedFragment(fragment, "TamilHomeFragment");
                        CurrentTag = "TamilHomeFragment";
                        PreviousTag = string.Empty;
                    }
                }
            }
            else
            {
                // English branch, the mirror image of the Tamil one above, reached for "en", null
                // or any other code.
                Fragment currentfragment = fm.FindFragmentById(Resource.Id.content_frame);
                Fragment fragment = new Fragment();
                // Fresh start in English: the home fragment is added to the empty frame and
                // becomes the single back-stack entry that OnBackPressed turns into Finish().
                if (currentfragment == null)
                {
                    fragment = new HomeFragment();
                    AdddisplaySelectedFragment(fragment, "HomeFragment");
                    CurrentTag = "HomeFragment";
                    PreviousTag = "";
                }
                else
                {
                    
                    // The restored fragment's tag decides whether a swap is needed.
                    CurrentTag = currentfragment.Tag;
                    string fragmenttag = string.Empty;
                    if (!string.IsNullOrEmpty(CurrentTag))
                    {
                        // Tamil tags map to their English twins by dropping the prefix, and
                        // PreviousTag records the Tamil tag being replaced. For example,
                        // "Tamilpigjapanesefragment" becomes a new pigjapanesefragment with
                        // PreviousTag "Tamilpigjapanesefragment".
                        if (string.Equals(CurrentTag, "TamilHomeFragment"))
                        {
                            fragment = new HomeFragment();
                            fragmenttag = "HomeFragment";
                            PreviousTag = "TamilHomeFragment";
                        }
                        else if (string.Equals(CurrentTag, "TamilAboutFragment"))
                        {
                            fragment = new AboutFragment();
                            fragmenttag = "AboutFragment";
                            PreviousTag = "TamilAboutFragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcattleindexfragment"))
                        {
                            fragment = new cattleindexfragment();
                            fragmenttag = "cattleindexfragment";
                            PreviousTag = "Tamilcattleindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcattledetailfragment"))
                        {
                            fragment = new cattledetailfragment();
                            fragmenttag = "cattledetailfragment";
                            PreviousTag = "Tamilcattledetailfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcbrucellosisfragment"))
                        {
                            fragment = new cbrucellosisfragment();
                            fragmenttag = "cbrucellosisfragment";
                            PreviousTag = "Tamilcbrucellosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilctuberculosisfragment"))
                        {
                            fragment = new ctuberculosisfragment();
                            fragmenttag = "ctuberculosisfragment";
                            PreviousTag = "Tamilctuberculosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcleptospirosisfragment"))
                        {
                            fragment = new cleptospirosisfragment();
                            fragmenttag = "cleptospirosisfragment";
                            PreviousTag = "Tamilcleptospirosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcrabiesfragment"))
                        {
                            fragment = new crabiesfragment();
                            fragmenttag = "crabiesfragment";
                            PreviousTag = "Tamilcrabiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdsindexfragment"))
                        {
                            // Bird screens map back to English in the same way.
                            fragment = new birdsindexfragment();
                            fragmenttag = "birdsindexfragment";
                            PreviousTag = "Tamilbirdsindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdsinfluenzafragment"))
                        {
                            fragment = new birdsinfluenzafragment();
                            fragmenttag = "birdsinfluenzafragment";
                            PreviousTag = "Tamilbirdsinfluenzafragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdsaspergillosisfragment"))
                        {
                            fragment = new birdsaspergillosisfragment();
                            fragmenttag = "birdsaspergillosisfragment";
                            PreviousTag = "Tamilbirdsaspergillosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdspsittacosisfragment"))
                        {
                            fragment = new birdspsittacosisfragment();
                            fragmenttag = "birdspsittacosisfragment";
                            PreviousTag = "Tamilbirdspsittacosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilbirdshistoplasmosisfragment"))
                        {
                            fragment = new birdshistoplasmosisfragment();
                            fragmenttag = "birdshistoplasmosisfragment";
                            PreviousTag = "Tamilbirdshistoplasmosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildogindexfragment"))
                        {
                            // Dog screens map back to English.
                            fragment = new dogindexfragment();
                            fragmenttag = "dogindexfragment";
                            PreviousTag = "Tamildogindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildoghydatidosisfragment"))
                        {
                            fragment = new doghydatidosisfragment();
                            fragmenttag = "doghydatidosisfragment";
                            PreviousTag = "Tamildoghydatidosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildogleptospirosisfragment"))
                        {
                            fragment = new dogleptospirosisfragment();
                            fragmenttag = "dogleptospirosisfragment";
                            PreviousTag = "Tamildogleptospirosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildograbiesfragment"))
                        {
                            fragment = new dograbiesfragment();
                            fragmenttag = "dograbiesfragment";
                            PreviousTag = "Tamildograbiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamildogscabiesfragment"))
                        {
                            fragment = new dogscabiesfragment();
                            fragmenttag = "dogscabiesfragment";
                            PreviousTag = "Tamildogscabiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilpigindexfragment"))
                        {
                            // Pig screens map back to English.
                            fragment = new pigindexfragment();
                            fragmenttag = "pigindexfragment";
                            PreviousTag = "Tamilpigindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilpigjapanesefragment"))
                        {
                            fragment = new pigjapanesefragment();
                            fragmenttag = "pigjapanesefragment";
                            PreviousTag = "Tamilpigjapanesefragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilpigtaeniasisfragment"))
                        {
                            fragment = new pigtaeniasisfragment();
                            fragmenttag = "pigtaeniasisfragment";
                            PreviousTag = "Tamilpigtaeniasisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilmonkeyindexfragment"))
                        {
                            // Monkey and cat screens end the Tamil-to-English half.
                            fragment = new monkeyindexfragment();
                            fragmenttag = "monkeyindexfragment";
                            PreviousTag = "Tamilmonkeyindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcattoxoplasmosisfragment"))
                        {
                            fragment = new cattoxoplasmosisfragment();
                            fragmenttag = "cattoxoplasmosisfragment";
                            PreviousTag = "Tamilcattoxoplasmosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilcatindexfragment"))
                        {
                            fragment = new catindexfragment();
                            fragmenttag = "catindexfragment";
                            PreviousTag = "Tamilcatindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "Tamilmonkeykyasanurfragment"))
                        {
                            fragment = new monkeykyasanurfragment();
                            fragmenttag = "monkeykyasanurfragment";
                            PreviousTag = "Tamilmonkeykyasanurfragment";
                        }
                        else if (string.Equals(CurrentTag, "HomeFragment"))
                        {
                            fragment = new HomeFragment();
                            fragmenttag = "HomeFragment";
                        }
                        else if (string.Equals(CurrentTag, "AboutFragment"))
                        {
                            fragment = new AboutFragment();
                            fragmenttag = "AboutFragment";
                        }
                        else if (string.Equals(CurrentTag, "cattleindexfragment"))
                        {
                            fragment = new cattleindexfragment();
                            fragmenttag = "cattleindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "cattledetailfragment"))
                        {
                            fragment = new cattledetailfragment();
                            fragmenttag = "cattledetailfragment";
                        }
                        else if (string.Equals(CurrentTag, "cbrucellosisfragment"))
                        {
                            fragment = new cbrucellosisfragment();
                            fragmenttag = "cbrucellosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "ctuberculosisfragment"))
                        {
                            fragment = new ctuberculosisfragment();
                            fragmenttag = "ctuberculosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "cleptospirosisfragment"))
                        {
                            fragment = new cleptospirosisfragment();
                            fragmenttag = "cleptospirosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "crabiesfragment"))
                        {
                            fragment = new crabiesfragment();
                            fragmenttag = "crabiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "birdsindexfragment"))
                        {
                            fragment = new birdsindexfragment();
                            fragmenttag = "birdsindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "birdsinfluenzafragment"))
                        {
                            fragment = new birdsinfluenzafragment();
                            fragmenttag = "birdsinfluenzafragment";
                        }
                        else if (string.Equals(CurrentTag, "birdsaspergillosisfragment"))
                        {
                            fragment = new birdsaspergillosisfragment();
                            fragmenttag = "birdsaspergillosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "birdspsittacosisfragment"))
                        {
                            fragment = new birdspsittacosisfragment();
                            fragmenttag = "birdspsittacosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "birdshistoplasmosisfragment"))
                        {
                            fragment = new birdshistoplasmosisfragment();
                            fragmenttag = "birdshistoplasmosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "dogindexfragment"))
                        {
                            fragment = new dogindexfragment();
                            fragmenttag = "dogindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "doghydatidosisfragment"))
                        {
                            fragment = new doghydatidosisfragment();
                            fragmenttag = "doghydatidosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "dogleptospirosisfragment"))
                        {
                            fragment = new dogleptospirosisfragment();
                            fragmenttag = "dogleptospirosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "dograbiesfragment"))
                        {
                            fragment = new dograbiesfragment();
                            fragmenttag = "dograbiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "dogscabiesfragment"))
                        {
                            fragment = new dogscabiesfragment();
                            fragmenttag = "dogscabiesfragment";
                        }
                        else if (string.Equals(CurrentTag, "pigindexfragment"))
                        {
                            fragment = new pigindexfragment();
                            fragmenttag = "pigindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "pigjapanesefragment"))
                        {
                            fragment = new pigjapanesefragment();
                            fragmenttag = "pigjapanesefragment";
                        }
                        else if (string.Equals(CurrentTag, "pigtaeniasisfragment"))
                        {
                            fragment = new pigtaeniasisfragment();
                            fragmenttag = "pigtaeniasisfragment";
                        }
                        else if (string.Equals(CurrentTag, "monkeyindexfragment"))
                        {
                            fragment = new monkeyindexfragment();
                            fragmenttag = "monkeyindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "cattoxoplasmosisfragment"))
                        {
                            fragment = new cattoxoplasmosisfragment();
                            fragmenttag = "cattoxoplasmosisfragment";
                        }
                        else if (string.Equals(CurrentTag, "catindexfragment"))
                        {
                            fragment = new catindexfragment();
                            fragmenttag = "catindexfragment";
                        }
                        else if (string.Equals(CurrentTag, "monkeykyasanurfragment"))
                        {
                            fragment = new monkeykyasanurfragment();
                            fragmenttag = "monkeykyasanurfragment";
                        }
                        // Same rule as in the Tamil branch: a transaction happens only when the
                        // mapped tag differs from the restored one.
                        if (!string.Equals(fragmenttag, CurrentTag))
                            displaySelectedFragment(fragment, fragmenttag);
                    }
                    else
                    {
                        // The restored fragment has no tag, so the English home screen replaces
                        // it.
                        fragment = new HomeFragment();
                        fragmenttag = "HomeFragment";
                        PreviousTag = string.Empty;
                        displaySelectedFragment(fragment, fragmenttag);
                    }
                }
            }
        }
        /// <summary>
        /// Handles taps on the English and Tamil labels, the only views registered with this
        /// listener. Tapping the language already in use still recreates the activity.
        /// </summary>
        public void OnClick(View v)
        {
            int id = v.Id;
            if (id == Resource.Id.English)
            {
                // Storing the code before Recreate() is what carries the choice over. The new
                // instance's OnCreate reads it, sets the locale and calls DisplayCurrentFragment.
                LanguageCodevalue = "en";
                Recreate();
            }
            else if (id == Resource.Id.Tamil)
            {
                // For example, with English active and pigindexfragment showing, tapping Tamil
                // stores "ta" and recreates. DisplayCurrentFragment then swaps in
                // Tamilpigindexfragment and pushes it. A later Back sees "pigindexfragment" below
                // the top and switches the language back to "en".
                LanguageCodevalue = "ta";
                Recreate();
                
            }
            
            // Runs for every click, after Recreate() has been requested, and closes the drawer on
            // the current instance.
            var drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            drawer.CloseDrawer(GravityCompat.Start);
        }
        
        /// <summary>
        /// Returns the first fragment known to the shared manager that is non-null and visible, or
        /// null when the list is null or nothing is visible. It depends on fm already having been
        /// assigned.
        /// </summary>
        public Fragment getVisibleFragment()
        {
            IList<Fragment> fragments = fm.Fragments;

            // Both the list and its entries are checked for null before IsVisible is read.
            if (fragments != null)
            {
                foreach (Fragment fragment in fragments)
                {
                    if (fragment != null)
                    {
                        if (fragment.IsVisible)
                            return fragment;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Inflates menu_home; returning true lets the menu be shown.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_home, menu);
            return true;
        }
        /// <summary>
        /// Used only when content_frame is empty. The back-stack entry is named with the same tag,
        /// so OnBackPressed can read a fragment's language from the entry name. Because this first
        /// fragment is also on the back stack, the count is 1 after launch.
        /// </summary>
        void AdddisplaySelectedFragment(Fragment fragment, string tag)
        {
            var transaction = fm.BeginTransaction();
            transaction.Add(Resource.Id.content_frame, fragment, tag).AddToBackStack(tag);
            transaction.Commit();

        }

        // when selecting other fragment we should call replace fragment so one fragment can be removed automatically
        void displaySelectedFragment(Fragment fragment, string tag)
        {
            // The tag is used twice, as the fragment tag read back through
            // FindFragmentById(...).Tag and as the back-stack name read by OnBackPressed, so both
            // must stay identical for the language checks to work. Commit schedules the change
            // rather than applying it at once.
            var transaction = fm.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment, tag).AddToBackStack(tag);
            transaction.Commit();
        }
        /// <summary>
        /// Leaves all option-item handling to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
           
            int id = item.ItemId;
            return base.OnOptionsItemSelected(item);

        }
        /// <summary>
        /// Each drawer item shows its screen in the active language: the Tamil class and tag when
        /// the code is "ta", otherwise the English ones. Every tap pushes a new back-stack entry,
        /// even when the same screen is already showing. An id that no branch matches only closes
        /// the drawer.
        /// </summary>
        public bool OnNavigationItemSelected(IMenuItem item)
        {

            int id = item.ItemId;
            if (id == Resource.Id.home)
            {
               
                Fragment fragment = new Fragment();
                String fragmenttag = String.Empty;
                // For example, with "ta" stored, the home item shows TamilHomeFragment under the
                // tag "TamilHomeFragment". With null or "en" it shows HomeFragment.
                if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
                {
                    fragment = new TamilHomeFragment();  
                    fragmenttag = "TamilHomeFragment";
                }
                else
                {
                    fragment = new HomeFragment();
                    fragmenttag = "HomeFragment";
                }
                displaySelectedFragment(fragment, fragmenttag);
                
            }
            else if (id == Resource.Id.about)
            {

                Fragment fragment = new Fragment();
                String fragmenttag = string.Empty;
                if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
                {
                    fragment = new TamilAboutFragment();
                    fragmenttag = "TamilAboutFragment";
                }
                else
                {
                    fragment = new AboutFragment();
                    fragmenttag = "AboutFragment";
                }
                displaySelectedFragment(fragment, fragmenttag);
                
            }
            else if(id == Resource.Id.cattle)
            {
                Fragment fragment = new Fragment();
                String fragmenttag = string.Empty ;
                // Same rule for the cattle item: Tamil only for "ta", English for null and every
                // other code.
                if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
                {
                    fragment = new Tamilcattleindexfragment();
                    fragmenttag = "Tamilcattleindexfragment";
                }
                else
                {
                    fragment = new cattleindexfragment();
                    fragmenttag = "cattleindexfragment";

                }
                displaySelectedFragment(fragment, fragmenttag);
                
            }
            else if (id == Resource.Id.pig)
            {
                Fragment fragment = new Fragment();
                String fragmenttag = string.Empty;
                // The pig, dog, cat, monkey and bird items below repeat the same choice for their
                // own index screens.
                if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
                {
                    fragment = new Tamilpigindexfragment();
                    fragmenttag = "Tamilpigindexfragment";

                }
                else
                {
                    fragment = new pigindexfragment();
                    fragmenttag = "pigindexfragment";
                }
                displaySelectedFragment(fragment, fragmenttag);
                
            }
            else if (id == Resource.Id.dog)
            {
                Fragment fragment = new Fragment();
                String fragmenttag = string.Empty;
                if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
                {
                    fragment = new Tamildogindexfragment();
                    fragmenttag = "Tamildogindexfragment";

                }
                else
                {
                    fragment = new dogindexfragment();
                    fragmenttag = "dogindexfragment";
                }
                displaySelectedFragment(fragment, fragmenttag);
               
            }
            else if (id == Resource.Id.cat)
            {
                Fragment fragment = new Fragment();
                String fragmenttag = string.Empty;
                if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
                {

                    fragment = new Tamilcatindexfragment();
                    fragmenttag = "Tamilcatindexfragment";
                }
                else
                {
                    fragment = new catindexfragment();
                    fragmenttag = "catindexfragment";
                }
                displaySelectedFragment(fragment, fragmenttag);
                
            }
            else if (id == Resource.Id.monkey)
            {
                Fragment fragment = new Fragment();
                String fragmenttag = string.Empty;
                if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
                {
                    fragment = new Tamilmonkeyindexfragment();
                    fragmenttag = "Tamilmonkeyindexfragment";
                }
                else
                {
                    fragment = new monkeyindexfragment();
                    fragmenttag = "monkeyindexfragment";
                }
                displaySelectedFragment(fragment, fragmenttag);
               
            }
            else if (id == Resource.Id.birds)
            {
                Fragment fragment = new Fragment();
                String fragmenttag = string.Empty;
                if (!string.IsNullOrEmpty(LanguageCodevalue) && string.Equals(LanguageCodevalue, "ta"))
                {
                    fragment = new Tamilbirdsindexfragment();
                    fragmenttag = "Tamilbirdsindexfragment";

                }
                else
                {
                    fragment = new birdsindexfragment();
                    fragmenttag = "birdsindexfragment";
                }
                displaySelectedFragment(fragment, fragmenttag);
               
            }
            // The drawer is closed after any item tap, matched or not.
            var drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            drawer.CloseDrawer(GravityCompat.Start);
            // Returning true marks the tapped item as selected in the navigation view.
            return true;
        }
    }
}
