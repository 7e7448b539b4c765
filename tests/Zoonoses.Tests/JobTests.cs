/*
 * Each test drives the app from a fresh launch (the Screens constructor) through drawer, tap, tab,
 * page and back-key calls on the static Device, then reads the text dump from Device.Screen().
 * Page and Locale are parsed from the dump's first line, which names the activity, its locale and
 * the shown fragment. The assembly attribute runs the tests one at a time because they all act on
 * that one shared Device. The slide-show helpers sample the dump every tenth of a second to follow
 * slides as they change over time.
 */
using System.Text.RegularExpressions;
using Android.Runtime;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zoonoses.Tests;

// One test a job of jobs.md, each driving MainActivity from its launch through taps and the back key.
public class JobTests : Screens
{
    [Fact]
    public void J1_StartShowsTheEnglishHomeWithToolbarAndDrawerClosed()
    {
        var screen = Device.Screen();
        Assert.StartsWith("MainActivity (en) HomeFragment[HomeFragment]", screen);
        Assert.Contains("Toolbar #toolbar", screen);
        // The next line after the content frame must be a LinearLayout, so the home fragment's
        // layout sits directly inside the frame.
        Assert.Matches(@"FrameLayout #content_frame\n\s+LinearLayout", screen);
        // The dump lists #nav_view only while the drawer is open.
        Assert.DoesNotContain("#nav_view", screen);
    }

    [Fact]
    public void J2_EachDrawerItemShowsItsScreenAndClosesTheDrawer()
    {
        // Home comes last, so the loop ends on the screen it started from.
        foreach (var (item, page) in new[] { ("about", "AboutFragment"), ("cattle", "cattleindexfragment"), ("pig", "pigindexfragment"),
            ("dog", "dogindexfragment"), ("cat", "catindexfragment"), ("monkey", "monkeyindexfragment"), ("birds", "birdsindexfragment"), ("home", "HomeFragment") })
        {
            Device.Drawer();
            Assert.Contains("TextView #" + item, Device.Screen());
            Device.Tap(item);
            Assert.Equal(page, Page);
            Assert.DoesNotContain("#nav_view", Device.Screen());
        }
    }

    [Fact]
    public void J3_LanguageSwitchRecreatesTheActivityAndShowsTheCounterpart()
    {
        // The reference is kept so the test can show that the language switch replaced the
        // activity instead of reusing it.
        var english = Device.Current;
        Open("dog");
        Open("Tamil");
        Assert.NotSame(english, Device.Current);
        Assert.Equal(("ta", "Tamildogindexfragment"), (Locale, Page));
        Open("pig");
        // Switching back from a Tamil disease page lands on the English page for the same disease,
        // not on its index.
        Device.Tap("TamiljapaneseTextView");
        Open("English");
        Assert.Equal(("en", "pigjapanesefragment"), (Locale, Page));
        Open("home");
        Open("Tamil");
        Assert.Equal(("ta", "TamilHomeFragment"), (Locale, Page));
        Open("monkey");
        Device.Tap("monkeykyasanurtext");
        // From the index reached by the back icon, the switch maps to the English index.
        Device.Tap("backbtn");
        Open("English");
        Assert.Equal(("en", "monkeyindexfragment"), (Locale, Page));
    }

    [Fact]
    public void J4_BackReturnsThePreviousScreenInItsLanguage()
    {
        Open("dog");
        Open("Tamil");
        Open("Tamil"); // the language shown: the screen stays, once on the back stack
        Device.Tap("tv_tamilrabiesname");
        Device.Tap("imageViewback");
        // The back icon's move to the index is itself on the back stack, so the back key returns
        // to the rabies page.
        Device.Back();
        Assert.Equal(("ta", "Tamildograbiesfragment"), (Locale, Page));
        Device.Back();
        Assert.Equal(("ta", "Tamildogindexfragment"), (Locale, Page));
        Device.Back();
        // Back across the language switch restores the English index with the English locale.
        Assert.Equal(("en", "dogindexfragment"), (Locale, Page));
        Open("English"); // likewise
        // One press leaves the dog index for the home screen that the drawer opened it from.
        Device.Back();
        Assert.Equal(("en", "HomeFragment"), (Locale, Page));
    }

    /// <summary>
    /// Each tuple is the control tapped on the index, the page expected, and that page's control
    /// that returns to the index.
    /// </summary>
    [Fact]
    public void J5_CattlePagesOpenAndTheirBackIconsReturn() =>
        Visit("cattle", "cattleindexfragment", "btnBack", "HomeFragment",
            ("btnBrucellosisCattleView", "cbrucellosisfragment", "back_img"),
            ("btnTuberculosisCattleView", "ctuberculosisfragment", "back_img"),
            ("btnLeptospirosisCattleView", "cleptospirosisfragment", "back_img"),
            ("btnRabiesCattleView", "crabiesfragment", "back_img"),
            ("btnDetailCattleView", "cattledetailfragment", "back_icon"));

    [Fact]
    public void J6_PigPagesOpenAndTheCrossReturns() =>
        Visit("pig", "pigindexfragment", "cross", "HomeFragment",
            ("pigjapanese", "pigjapanesefragment", "cross"),
            ("pigtaeniasis", "pigtaeniasisfragment", "cross"));

    [Fact]
    public void J7_DogPagesOpenAndTheirBackIconsReturn() =>
        Visit("dog", "dogindexfragment", "btnBack", "HomeFragment",
            ("btnHydatidosisDogView", "doghydatidosisfragment", "btnBack"),
            ("btnLeptospirosisDogView", "dogleptospirosisfragment", "btnBack"),
            ("btnRabiesDogView", "dograbiesfragment", "mainmenuback"),
            ("btnScabiesDogView", "dogscabiesfragment", "mainmenuback"));

    [Fact]
    public void J8_CatPageOpensAndItsBackIconReturns() =>
        Visit("cat", "catindexfragment", "back_icon", "HomeFragment", ("tr_toxoplasmosis", "cattoxoplasmosisfragment", "back_icon"));

    [Fact]
    public void J9_MonkeyPageOpensAndItsBackIconReturns() =>
        Visit("monkey", "monkeyindexfragment", "back_icon", "HomeFragment", ("tr_kyasanurforestdisease", "monkeykyasanurfragment", "back_icon"));

    [Fact]
    public void J10_BirdPagesOpenAndTheirBackIconsReturn() =>
        Visit("birds", "birdsindexfragment", "header", "HomeFragment",
            ("BirdsinfluenzaButton", "birdsinfluenzafragment", "back_img"),
            ("AspergillosisButton", "birdsaspergillosisfragment", "back_img"),
            ("PsittacosisButton", "birdspsittacosisfragment", "back"),
            ("HistoplasmosisButton", "birdshistoplasmosisfragment", "back"));

    [Fact]
    public void J11_TamilSectionsOpenTheirTamilPages()
    {
        // Every Visit below runs in Tamil, so each index returns to TamilHomeFragment.
        Open("Tamil");
        Visit("cattle", "Tamilcattleindexfragment", "imgrevengeindex", "TamilHomeFragment",
            ("tv_tamilbrucellosisname", "Tamilcbrucellosisfragment", "imageViewback"),
            ("tv_tamiltuberculosisname", "Tamilctuberculosisfragment", "imageViewback"),
            ("tv_tamilleptospirosisname", "Tamilcleptospirosisfragment", "imageViewback"),
            ("tv_tamilrabiesname", "Tamilcrabiesfragment", "imageViewback"),
            ("tv_tamilcattledetailname", "Tamilcattledetailfragment", "back_icon"));
        Visit("pig", "Tamilpigindexfragment", "backarrowImageView", "TamilHomeFragment",
            ("TamiljapaneseTextView", "Tamilpigjapanesefragment", "backarrowImageView"),
            ("TamiltaeniasisTextView", "Tamilpigtaeniasisfragment", "backarrowImageView"));
        Visit("dog", "Tamildogindexfragment", "imgrevengeindex", "TamilHomeFragment",
            ("tv_tamilhydatidosisname", "Tamildoghydatidosisfragment", "backimageview"),
            ("tv_tamilleptospirosisname", "Tamildogleptospirosisfragment", "backimageview"),
            ("tv_tamilrabiesname", "Tamildograbiesfragment", "imageViewback"),
            ("tv_tamilscabiesname", "Tamildogscabiesfragment", "imageViewback"));
        Visit("cat", "Tamilcatindexfragment", "backbtn", "TamilHomeFragment", ("cattext", "Tamilcattoxoplasmosisfragment", "backbtn"));
        Visit("monkey", "Tamilmonkeyindexfragment", "backbtn", "TamilHomeFragment", ("monkeykyasanurtext", "Tamilmonkeykyasanurfragment", "backbtn"));
        Visit("birds", "Tamilbirdsindexfragment", "imgrevengeindex", "TamilHomeFragment",
            ("tv_tamilinfluenzaname", "Tamilbirdsinfluenzafragment", "imgbrevenge"),
            ("tv_tamilaspergillosisname", "Tamilbirdsaspergillosisfragment", "imgbrevenge"),
            ("tv_tamilpsittacosisname", "Tamilbirdspsittacosisfragment", "imgbrevenge"),
            ("tv_tamilhistoplasmosisname", "Tamilbirdshistoplasmosisfragment", "imgbrevenge"));
        // Navigating through every Tamil page never switches the locale back.
        Assert.Equal("ta", Locale);
    }

    [Fact]
    public void J12_EachTabShowsOnlyItsPaneAndColoursOnlyItsTitle()
    {
        Open("cattle");
        Device.Tap("btnRabiesCattleView");
        var tabs = new[] { "Synonyms", "Causes", "Host", "Transmission", "Clinical Signs", "Prevention" };
        // The order is Causes through Prevention, then Synonyms, so the first tab is also checked
        // after it has been left.
        foreach (var tab in tabs.Skip(1).Append(tabs[0]))
        {
            Device.Tab(tab);
            var screen = Device.Screen();
            for (int i = 0; i < tabs.Length; i++)
                Assert.Equal(tabs[i] == tab, screen.Contains($"LinearLayout #rl_tab{i}b"));
            var colours = Regex.Matches(screen, "TextView #Title \"([^\"]+)\" color=(#\\w+)").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            // The titles must appear in the order of tabs, and each must have a colour.
            Assert.Equal(tabs, colours.Keys);
            // The first title other than the selected one gives an unselected colour. For tab
            // "Causes" that is Synonyms' colour, and exactly one distinct colour may differ from
            // it.
            Assert.Single(colours.Values.Distinct(), c => c != colours[tabs.First(t => t != tab)]);
            // No other title may share the selected tab's colour.
            Assert.DoesNotContain(colours, c => c.Key != tab && c.Value == colours[tab]);
        }
        ReturnShowsTheFirstTab("ctuberculosisfragment", "cattle", "btnTuberculosisCattleView", "back_img");
        ReturnShowsTheFirstTab("birdshistoplasmosisfragment", "birds", "HistoplasmosisButton", "back");
        ReturnShowsTheFirstTab("dograbiesfragment", "dog", "btnRabiesDogView", "mainmenuback");
        Open("Tamil");
        ReturnShowsTheFirstTab("Tamilmonkeykyasanurfragment", "monkey", "monkeykyasanurtext", "backbtn");
        ReturnShowsTheFirstTab("Tamilpigjapanesefragment", "pig", "TamiljapaneseTextView", "backarrowImageView");
    }

    // Each tab's title and its colour ("" where none was set), in order.
    static List<(string title, string colour)> Titles() =>
        Regex.Matches(Device.Screen(), "TextView #Title \"([^\"]+)\"(?: color=(#\\w+))?").Select(m => (m.Groups[1].Value, m.Groups[2].Value)).ToList();

    // A disease page left on its last tab and shown again by the back key starts on its first tab, and the last tab
    // can be taken once more; each time only that tab's title has the selected colour.
    static void ReturnShowsTheFirstTab(string page, string animal, string item, string back)
    {
        Open(animal);
        Device.Tap(item);
        Assert.Equal(page, Page);
        // On a fresh open the first tab is selected, so its colour is taken as the selected
        // colour.
        var selected = Titles()[0].colour;
        // For tab 2 of four titles, both sequences must read false, false, true, false.
        void Shown(int tab) => Assert.Equal(Titles().Select((t, i) => i == tab), Titles().Select(t => t.colour == selected));
        Shown(0);
        Device.Tab(Titles()[^1].title);
        // The back icon leaves the page, and the back key then shows it again.
        Device.Tap(back);
        Device.Back();
        Assert.Equal(page, Page);
        Shown(0);
        Device.Tab(Titles()[^1].title);
        Shown(Titles().Count - 1);
    }

    /// <summary>
    /// Returns the slide number read from the slide drawable's name and the 1-based position of the
    /// only active dot.
    /// </summary>
    static (int slide, int dot) SlideShow()
    {
        var screen = Device.Screen();
        // Dots drawn with the "non" prefix are inactive, so each dot maps to true only when that
        // prefix is absent.
        var dots = Regex.Matches(screen, @"drawable=(non)?(selecteditem|active)_dot").Select(m => !m.Groups[1].Success).ToList();
        Assert.Single(dots, true);
        // The pattern captures a single digit after "slide".
        return (int.Parse(Regex.Match(screen, @"drawable=\w+slide(\d)").Groups[1].Value), dots.IndexOf(true) + 1);
    }

    // The slides shown, in order, until the show has wrapped to the first (or the time is up); each with its dot active.
    static List<int> Watch(double seconds)
    {
        var seen = new List<int>();
        // Sampling stops once at least two slides have been seen and the latest is slide 1 again,
        // or when the time runs out.
        for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end && !(seen.Count > 1 && seen.Last() == 1); Device.Wait(0.1))
        {
            var (slide, dot) = SlideShow();
            // Each sample must show the dot that matches its slide.
            Assert.Equal(slide, dot);
            // LastOrDefault is 0 on an empty list, so the first slide is always recorded. A slide
            // is only added when it changes, so samples 1, 1, 2, 3, 3, 1 give 1, 2, 3, 1.
            if (seen.LastOrDefault() != slide)
                seen.Add(slide);
        }
        return seen;
    }

    [Fact]
    public void J13_SlideShowsAdvanceEverySecondWrapAndMoveTheActiveDot()
    {
        Open("pig");
        Device.Tap("pigjapanese");
        var seen = Watch(8);
        // The show must start at 1, reach 3 just before it wraps, and end back on 1.
        Assert.Equal(new[] { 1, 3, 1 }, new[] { seen.First(), seen[^2], seen.Last() });
        // Before the wrap, the slides must only rise.
        Assert.Equal(seen.SkipLast(1).Order(), seen.SkipLast(1));
        // Moving to page index 1 must show slide 2 with the second dot active.
        Device.Page(1);
        Assert.Equal((2, 2), SlideShow());
        ReturnRunsOneShow("cross");

        Open("Tamil");
        ReturnRunsOneShow("backarrowImageView");
        Open("dog");
        Device.Tap("tv_tamilleptospirosisname");
        // The Tamil page also starts on slide 1, and within 3 seconds it must move past it.
        Assert.Equal((1, 1), SlideShow());
        Assert.True(Watch(3).Count > 1);
        ReturnRunsOneShow("backimageview");
        Open("English");
        // The language switch keeps the same disease page.
        Assert.Equal("dogleptospirosisfragment", Page);
        ReturnRunsOneShow("btnBack");
    }

    // A slide-show page left by its back icon and shown again by the back key runs one show, from the first slide.
    static void ReturnRunsOneShow(string back)
    {
        var page = Page;
        // Waiting past a slide change means a return that starts again from slide 1 can be told
        // apart from one that resumes where it left off.
        Device.Wait(1.2);
        Device.Tap(back);
        Device.Back();
        Assert.Equal(page, Page);
        // Exactly 1, 2, 3, 1 within 5 seconds means one show ran from the first slide without
        // skipping.
        Assert.Equal(new[] { 1, 2, 3, 1 }, Watch(5));
    }

    [Fact]
    public void J14_AboutShowsInEachLanguage()
    {
        Open("about");
        Assert.Equal("AboutFragment", Page);
        Open("Tamil");
        Assert.Equal("TamilAboutFragment", Page);
        Open("home");
        Open("about");
        // Reopening About while in Tamil keeps the Tamil page.
        Assert.Equal("TamilAboutFragment", Page);
    }

    [Fact]
    public void J15_CattleRabiesVaccinationTextsShowTheOrdinalsAsSuperscript()
    {
        Open("cattle");
        Device.Tap("btnRabiesCattleView");
        Device.Tab("Prevention");
        var screen = Device.Screen();
        // The dump writes superscript spans as ^{...}, and the last span here includes a trailing
        // space.
        Assert.Contains("TextView #osfb \"If the animal is not previously immunized, post exposure vaccination on 0-day (the day starts within 24 hours after bite), 3^{rd}, 7^{th} and between 21- 28^{th }day.\"", screen);
        Assert.Contains("TextView #osfh \"If the animal is immunized annually 0 day, 3^{rd} and 7^{th} day,", screen);
    }
}
