/*
 * Checks two MainActivity branches: the settings item only closes the drawer, after which the back
 * key finishes the activity, and a language switch on a page without a tag shows that language's
 * home.
 */
using Android.Runtime;

namespace Zoonoses.Tests;

// The branches of MainActivity that the jobs rest on.
public class RuleTests : Screens
{
    [Fact]
    public void TheSettingsItemLeavesTheScreenAsItIsAndBackOnTheFirstScreenClosesTheApp()
    {
        Open("setting");
        Assert.Equal("HomeFragment", Page);
        Assert.DoesNotContain("#nav_view", Device.Screen());
        Device.Back();
        Assert.True(Device.Current.IsFinishing);
    }

    [Fact]
    public void LanguageSwitchOnAScreenWithoutATagShowsThatLanguagesHome()
    {
        Open("pig");
        Device.Tap("pigjapanese");
        Device.Tap("cross");
        Open("Tamil");
        Assert.Equal(("ta", "TamilHomeFragment"), (Locale, Page));
    }
}
