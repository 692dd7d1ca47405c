/*
 * Plays the game through the console host. Each test first calls Fresh, because the save file and
 * the game's statics outlive both scene loads and tests. It then starts a scene with Host.Start
 * and drives it with command strings through Play. Play expects every command to print nothing.
 * The result is read back from the text of the show command through Line and Shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game, played through the console host's scenes and commands.</summary>
public class GameTests
{
    /// <summary>A new save, no popup pending, the menu on its main screen and the throttle released.</summary>
    static void Fresh()
    {
        // DeleteAll also writes an empty prefs file, so money and every lock fall back to their
        // defaults.
        PlayerPrefs.DeleteAll();
        proverkaGRUZ.SEASON_OPEN = 0;
        proverkaGRUZ.MONEY_ADD = 0;
        proverkaGRUZ.MONEY_HOW = 0;
        Menu.AREA_SELECT = 0;
        Menu.LEVELS_SELECT = 0;
        // Input is static and an axis keeps its value until it is set again, so a throttle left on
        // by an earlier test would still be pressed.
        Host.Run("drive 0");
    }

    static void Play(params string[] commands)
    {
        // A command that runs returns ""; a missing object, a bad key or an unknown command
        // returns text, which fails the assertion.
        foreach (string c in commands) Assert.Equal("", Host.Run(c));
    }

    static string Line(string start)
    {
        // Takes the first line of show that starts with start and gives the rest of it, e.g.
        // Line("cameras: ") gives "MainCamera"; First throws if no line matches.
        return Host.Run("show").Split('\n').First(l => l.StartsWith(start)).Substring(start.Length);
    }

    static string[] Shown()
    {
        // With nothing shown this gives one empty string, not an empty array.
        return Line("shown: ").Split(", ");
    }

    // What the player does, one short test each.

    [Fact]
    public void LevelSelect_TapOnAnUnlockedTileLoadsThatLevel()
    {
        Fresh();
        Host.Start(0);
        // At 60 frames a second, wait 80 is about 1.3 seconds of game time.
        Play("click PLAY", "click AREA1", "click LEVEL1", "wait 80");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Delivery_StoppingAtEndShowsCompletePaysAndOkGoesToMenu()
    {
        Fresh();
        // The menu's LEVELS_SELECT is the pay tier that the delivery reads.
        Menu.LEVELS_SELECT = 1;
        Host.Start(1);
        // At full throttle the truck moves MAX_SPEED 20 × 1/60 = 1/3 of a unit a frame, so 300
        // frames carry it 100 units, the z of END; drive 0 then lets it stand.
        Play("drive 1", "wait 300", "drive 0", "wait 20");
        Assert.Contains("COMPLETE", Shown());
        Assert.InRange(PlayerPrefs.GetInt("Money"), 100, 199);
        Play("click COMPLETE_OK");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void AreaUnlock_WinningLevel6OpensArea2AfterThePopup()
    {
        Fresh();
        Host.Start(6);
        // move detaches CARGO from the truck and sets it on END at z 100 without driving.
        Play("move CARGO 0 0 100", "wait 15");
        Assert.Equal(0, PlayerPrefs.GetInt("AREA2_LOCK", 1));
        Play("click COMPLETE_OK");
        Assert.Contains("UNLOCKED", Shown());
        Play("click UNLOCKED_OK");
        Assert.Contains("MAIN", Shown());
        Assert.DoesNotContain("UNLOCKED", Shown());
        Play("click PLAY", "click AREA2");
        Assert.Contains("LEVELS2", Shown());
    }

    [Fact]
    public void RewardPopup_ShowsThePayAndTotalTillOk()
    {
        Fresh();
        PlayerPrefs.SetInt("Money", 650);
        // A pending reward of 150 with 650 saved, as a delivery would leave it before the menu
        // loads.
        proverkaGRUZ.MONEY_ADD = 1;
        proverkaGRUZ.MONEY_HOW = 150;
        Host.Start(0);
        Assert.Equal("\"+ 150\"", Line("REWARD_ADD="));
        Assert.Equal("\"TOTAL:650\"", Line("REWARD_TOTAL="));
        Play("click REWARD_OK");
        Assert.DoesNotContain("REWARD", Shown());
    }

    [Fact]
    public void CargoLost_ShowsThePanelRetryReloadsAndToMenuLoadsTheMenu()
    {
        Fresh();
        Host.Start(3);
        // 130 frames passes the first two seconds (120 frames) with the truck moving, about 43
        // units out; moving CARGO back to z 0 then parts it from the truck.
        Play("drive 1", "wait 130", "move CARGO 0 0 0", "wait 15");
        Assert.Superset(new[] { "LOST", "RETRY", "TO_MENU" }.ToHashSet(), Shown().ToHashSet());
        Assert.DoesNotContain("TRUCKMESH", Shown());
        Play("move CARGO 0 0 100", "wait 15");
        Assert.DoesNotContain("COMPLETE", Shown());
        Assert.Equal(0, PlayerPrefs.GetInt("Money"));
        Play("click RETRY");
        Assert.Equal(3, Application.loadedLevel);
        Assert.DoesNotContain("LOST", Shown());
        Play("wait 130", "move CARGO 0 0 0", "wait 15", "click TO_MENU");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Pause_EscapeOrHomeOpensExitNoOrEscapeResumesYesGoesToMenu()
    {
        Fresh();
        Host.Start(1);
        Play("key Escape");
        Assert.Contains("EXIT", Shown());
        Assert.False(CarControllerV2.CanControls);
        Play("click EXIT_NO");
        Assert.DoesNotContain("EXIT", Shown());
        Assert.True(CarControllerV2.CanControls);
        Play("click HOME");
        Assert.Contains("EXIT", Shown());
        Play("key Escape");
        Assert.DoesNotContain("EXIT", Shown());
        Play("click HOME", "click EXIT_YES");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Headlights_LightTogglesThemAndBothButtonsHideWhileTheSelectScreenShows()
    {
        Fresh();
        Host.Start(1);
        Play("click LIGHT");
        Assert.Contains("HEADLIGHTS", Shown());
        Play("click LIGHT");
        Assert.DoesNotContain("HEADLIGHTS", Shown());
        // SetActive runs Engine.Sync, which calls CarChange.OnEnable at once, without a click.
        Engine.Objects.First(o => o.name == "SELECT_SCREEN").SetActive(true);
        Play("wait 15");
        Assert.Empty(Shown().Intersect(new[] { "LIGHT", "CAB_LIGHT" }));
    }

    [Fact]
    public void CameraViews_ButtonsSwitchViewsAndPauseForcesView1()
    {
        Fresh();
        Host.Start(1);
        Play("click VIEW1");
        Assert.Equal("CabinCamera, BackCamera", Line("cameras: "));
        Play("click VIEW2");
        Assert.Equal("MainCamera", Line("cameras: "));
        Play("click CAB_VIEW1");
        Assert.Equal("CabinCamera", Line("cameras: "));
        Play("click CAB_VIEW2", "click VIEW1", "key Escape");
        Assert.Equal("MainCamera", Line("cameras: "));
    }

    [Fact]
    public void MoneyDisplay_ShowsTheSavedMoney()
    {
        Fresh();
        PlayerPrefs.SetInt("Money", 1234);
        Host.Start(0);
        Assert.Equal("\"1234\"", Line("MONEY="));
    }

    // The rules those rest on.

    [Theory]
    [InlineData(1, 2, 200)]
    [InlineData(2, 8, 600)]
    [InlineData(3, 14, 2000)]
    [InlineData(4, 20, 10000)]
    [InlineData(5, 26, 15000)]
    [InlineData(6, 32, 25000)]
    public void AreaScripts_FirstPricedLevelStaysLockedOneCoinUnderThePriceAndOpensAtIt(int area, int level, int price)
    {
        Fresh();
        string key = "AREA" + area + "_LEVEL2";
        // The test expects one coin under the price to keep the tile locked and a click on it to
        // stay on the menu.
        PlayerPrefs.SetInt("Money", price - 1);
        PlayerPrefs.SetInt(key, 1);
        Menu.AREA_SELECT = 1;
        Menu.LEVELS_SELECT = area;
        Host.Start(0);
        Play("wait 1");
        Assert.Superset(new[] { "LEVEL" + level + ":lock", "LOCK" + level }.ToHashSet(), Shown().ToHashSet());
        Play("click LEVEL" + level, "wait 80");
        Assert.Equal(0, Application.loadedLevel);

        PlayerPrefs.SetInt("Money", price);
        Host.Start(0);
        Play("wait 1");
        Assert.Contains("LEVEL" + level + ":unlock", Shown());
        Assert.DoesNotContain("LOCK" + level, Shown());
        Assert.Equal(0, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void Menu_ALockedAreaIgnoresTheTap()
    {
        Fresh();
        Menu.AREA_SELECT = 1;
        Host.Start(0);
        Play("click AREA3");
        Assert.Contains("AREAS", Shown());
        Assert.DoesNotContain("LEVELS3", Shown());
    }

    [Theory]
    [InlineData(0, 0, 0)]
    [InlineData(1, 100, 199)]
    [InlineData(2, 200, 299)]
    [InlineData(3, 400, 599)]
    [InlineData(4, 700, 799)]
    [InlineData(5, 1200, 1499)]
    [InlineData(6, 2000, 2999)]
    public void Delivery_EachTierPaysWithinItsRange(int tier, int low, int high)
    {
        Fresh();
        Menu.LEVELS_SELECT = tier;
        Host.Start(1);
        Play("move CARGO 0 0 100", "wait 15");
        Assert.Contains("COMPLETE", Shown());
        Assert.InRange(PlayerPrefs.GetInt("Money"), low, high);
        // The test expects tier 0 to pay nothing and set no reward popup.
        Assert.Equal(tier == 0 ? 0 : 1, proverkaGRUZ.MONEY_ADD);
    }

    [Fact]
    public void CargoLost_NotWithinTheFirstTwoSecondsNorWhileTheTruckStands()
    {
        Fresh();
        Host.Start(1);
        // Cargo far behind the moving truck, but only 100 frames in, under the two seconds.
        Play("drive 1", "move CARGO 0 0 -50", "wait 100");
        Assert.DoesNotContain("LOST", Shown());
        // The test expects no loss while the truck stands, even past the two seconds.
        Play("drive 0", "wait 120");
        Assert.DoesNotContain("LOST", Shown());
        Play("drive 1", "wait 15");
        Assert.Contains("LOST", Shown());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void EndOfLevel_ForcesView1AndEscapeAndHomeDoNothing(bool won)
    {
        Fresh();
        Host.Start(1);
        Play("click VIEW1");
        if (won) Play("move CARGO 0 0 100", "wait 15");
        else Play("drive 1", "wait 130", "move CARGO 0 0 0", "wait 15");
        Assert.Equal("MainCamera", Line("cameras: "));
        Play("key Escape", "click HOME");
        Assert.DoesNotContain("EXIT", Shown());
        Assert.Equal(0, HomeButton.PAUSE);
    }

    [Fact]
    public void CabinView_HasNoMainCameraSoOnlyCabLightWorks()
    {
        Fresh();
        Host.Start(1);
        Play("click VIEW1");
        // With the main camera disabled no tagged camera is enabled, so Camera.main is null.
        Assert.Null(Camera.main);
        Play("click LIGHT");
        Assert.DoesNotContain("HEADLIGHTS", Shown());
        Play("click CAB_LIGHT");
        Assert.Contains("HEADLIGHTS", Shown());
    }
}
