/*
 * Drives the game through the host's Player with the Android, analytics and PlayerPrefs stubs, and
 * checks scenes, texts, saved ints and the lines those stubs print. Each test gets a fresh
 * constructor run: console captured, prefs cleared, screen reset to 1080x1920, and a relaunch at
 * MainMenu. Start clears MainMenu's static flag so a relaunch within one test runs its startup
 * again under another identifier. Taps go through Player.Tap, so each one ends with a frame and
 * any scene it loads is already built when the asserts run.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game keeps static state, so the tests of this one class run one at a time.
public class GameTests
{
    /// <summary>
    /// Holds everything the stubs print, so tests can assert on activity and analytics calls.
    /// </summary>
    readonly StringWriter console = new StringWriter();

    public GameTests()
    {
        System.Console.SetOut(console);
        // PlayerPrefs.Open is never called here, so its file stays null and these saves stay in
        // memory.
        PlayerPrefs.DeleteAll();
        Screen.width = 1080;
        Screen.height = 1920;
        Start("com.example.game");
    }

    // A new process's start of the game, as the given app.
    static void Start(string identifier)
    {
        // The flag is non-public and static, so reflection is the only way in; if it were renamed,
        // GetField would return null and SetValue would throw.
        typeof(MainMenu).GetField("started", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Application.identifier = identifier;
        Player.Load("MainMenu");
    }

    static GameObject Find(string name) => GameObject.Find(name);

    static string Text(string name) => Find(name).GetComponent<Text>().text;

    static string Scene() => SceneManager.GetActiveScene().name;

    [Fact]
    public void MainMenuStartsTheChannelCoinsAndLayout()
    {
        Assert.Equal("huawei", MainMenu.ChannelString);
        Assert.Null(Find("storeButton"));
        // The default identifier makes no banner ad call; the second identifier below makes two
        // calls.
        Assert.DoesNotContain("AddBannerAds", console.ToString());
        Assert.Equal(200, MainMenu.myCoin);

        Start("com.nearme.gamecenter.x");
        Assert.Equal("oppo", MainMenu.ChannelString);
        Assert.Contains("activity: AddBannerAds(1)", console.ToString());
        Assert.Contains("activity: InitIntAds(1)", console.ToString());

        // Set before the relaunch so startup reads 650 instead of the default 200.
        PlayerPrefs.SetInt("myCoin", 650);
        Screen.height = 1440;
        Start("com.example.mi.game");
        Assert.Equal("xiaomi", MainMenu.ChannelString);
        Assert.NotNull(Find("storeButton"));
        Assert.Equal(650, MainMenu.myCoin);
        // Expected values for a 1080x1440 screen.
        Assert.Equal(1.35f, Find("bg").transform.localScale.x);
        Assert.Equal(0.8f, Find("logo").transform.localScale.x);
        Assert.Equal(-150, Find("PlayBtn").transform.localPosition.y);
    }

    [Fact]
    public void StorePanelOpensWithCoinsAndClosesAndFitsTallScreens()
    {
        Player.Tap("MainMenu GoStore");
        Assert.Equal("200", Text("myCoin"));
        Assert.Equal(0, Find("backButton").transform.position.x);
        Player.Tap("MainMenu GoBack");
        // Relies on Find returning null once the panel is hidden.
        Assert.Null(Find("StorePanel"));

        // Pairs of screen height and expected offset: backButton moves right and coinIcon left by
        // the same amount.
        foreach ((int height, int move) in new[] { (2340, 80), (2100, 60) })
        {
            Screen.height = height;
            Player.Load("MainMenu");
            Player.Tap("MainMenu GoStore");
            Assert.Equal(move, Find("backButton").transform.position.x);
            Assert.Equal(-move, Find("coinIcon").transform.position.x);
        }
    }

    [Fact]
    public void BuyingCoinsAsksThePaymentAndCreditsOnlyOnItsCallback()
    {
        Player.Tap("MainMenu GoStore");
        Player.Tap("StorePanel BuyCoin 500");
        // The Android stub prints the call and never calls back, so coins stay at 200.
        Assert.Contains("activity: doPay(500)", console.ToString());
        Assert.Equal(200, MainMenu.myCoin);

        // Sending UpdateCoin by hand plays the payment callback: 200 + 500 = 700 in the field, the
        // text and the prefs.
        Player.Tap("StorePanel UpdateCoin");
        Assert.Equal(700, MainMenu.myCoin);
        Assert.Equal("700", Text("myCoin"));
        Assert.Equal(700, PlayerPrefs.GetInt("myCoin"));
    }

    [Fact]
    public void ModeSelectCountsUnlockedLevelsAndOpensAPack()
    {
        // Marks levels 1 to 37 unlocked; only the first pack's label reflects the count.
        for (int level = 1; level <= 37; level++)
        {
            PlayerPrefs.SetInt(level.ToString(), 1);
        }
        Player.Tap("PlayBtn Play");
        Assert.Equal(new[] { "37/100", "100/200", "200/300" }, new[] { Text("mode1"), Text("mode2"), Text("mode3") });
        for (int level = 38; level <= 250; level++)
        {
            PlayerPrefs.SetInt(level.ToString(), 1);
        }
        // Reloading rebuilds ModeSelect so the labels are counted again from the new keys.
        Player.Load("ModeSelect");
        Assert.Equal(new[] { "100/100", "200/200", "250/300" }, new[] { Text("mode1"), Text("mode2"), Text("mode3") });

        // Tap parses "2" as an int and passes it, rather than looking up an object named "2".
        Player.Tap("ModeSelect ButtonClick 2");
        Assert.Equal(2, ModeSelect.mode);
        Assert.Equal("LevelMenu", Scene());

        Player.Load("ModeSelect");
        Player.Tap("ModeSelect Back");
        Assert.Equal("MainMenu", Scene());
    }

    [Fact]
    public void LevelMenuShowsItsPackInASizedGrid()
    {
        Player.Load("ModeSelect");
        Player.Tap("ModeSelect ButtonClick 2");
        // Build makes all 300 buttons; with pack 2 chosen, only 101 to 200 can still be found.
        Assert.Null(Find("100"));
        Assert.NotNull(Find("101"));
        Assert.NotNull(Find("200"));
        Assert.Null(Find("201"));
        RectTransform grid = Find("grid").GetComponent<RectTransform>();
        Assert.Equal(1080, grid.sizeDelta.x);
        // 6300 is the grid's height, and the position -3150 is half of it.
        Assert.Equal(6300, grid.sizeDelta.y);
        Assert.Equal(-3150, grid.localPosition.y);
        Assert.Equal(0, Find("grid").GetComponent<GridLayoutGroup>().padding.left);

        Screen.height = 2340;
        Player.Load("LevelMenu");
        Assert.Equal(200, Find("grid").GetComponent<GridLayoutGroup>().padding.left);
    }

    [Fact]
    public void LevelButtonsLockShowStarsOpenLevelsAndDeleteProgress()
    {
        foreach (int level in new[] { 2, 3, 4, 5 })
        {
            PlayerPrefs.SetInt(level.ToString(), 1);
            // Star values 3, 2, 1 and 0 for levels 2 to 5.
            PlayerPrefs.SetInt("Star" + level, 5 - level);
        }
        Player.Load("ModeSelect");
        Player.Tap("ModeSelect ButtonClick 1");
        Assert.True(Find("1").GetComponent<Button>().interactable);
        Assert.False(Find("6").GetComponent<Button>().interactable);
        // Child 0 is the "text" object, made before "stars" in Player.Build.
        Assert.Equal(0.5f, Find("6").transform.GetChild(0).GetComponent<Text>().color.a);
        // A locked button does not change the scene.
        Player.Tap("6 LevelMenu");
        Assert.Equal("LevelMenu", Scene());

        // Child 1 is "stars"; each flag tells whether one of its three star objects is active.
        bool[] Stars(string level) => Enumerable.Range(0, 3).Select(i => Find(level).transform.GetChild(1).GetChild(i).gameObject.activeSelf).ToArray();
        Assert.Equal(new[] { true, true, true }, Stars("2"));
        Assert.Equal(new[] { true, true, false }, Stars("3"));
        Assert.Equal(new[] { true, false, false }, Stars("4"));

        Player.Tap("5 LevelMenu");
        Assert.Contains("Umeng: StartLevel(level5)", console.ToString());
        Assert.Equal("5", Scene());

        Player.Load("LevelMenu");
        // Input.Press sets the key, which stays down only through the frame Tap runs next.
        Player.Tap("Delete");
        Assert.False(PlayerPrefs.HasKey("5"));
    }

    [Fact]
    public void LevelTitleNamesTheLevel()
    {
        Player.Load("5");
        Assert.Equal("关卡5", Text("title"));
    }

    [Fact]
    public void HintDependsOnTheChannel()
    {
        // On this identifier a hint costs 100 coins: 200 becomes 100, and hint1 is shown.
        Start("com.example.mi.game");
        Player.Load("1");
        Player.Tap("ButtonManager Hint");
        Assert.Equal("100", Text("coin"));
        Assert.Equal(100, PlayerPrefs.GetInt("myCoin"));
        Assert.NotNull(Find("hint1"));

        PlayerPrefs.SetInt("myCoin", 50);
        // With 50 coins the hint opens the store instead.
        Start("com.example.mi.game");
        Player.Load("1");
        Player.Tap("ButtonManager Hint");
        Assert.NotNull(Find("StorePanel"));
        Assert.Null(Find("hint1"));

        Start("com.nearme.gamecenter.x");
        Player.Load("1");
        Player.Tap("ButtonManager Hint");
        // The video stub never calls back, so no hint appears.
        Assert.Contains("activity: WatchVideo(1)", console.ToString());
        Assert.Null(Find("hint1"));

        Start("com.example.game");
        Player.Load("1");
        Player.Tap("ButtonManager Hint");
        Assert.NotNull(Find("hint1"));
        // The default identifier shows the hint for free; coins stay at the 50 set above.
        Assert.Equal("50", Text("coin"));
    }

    [Fact]
    public void LevelButtonsReloadLeaveGoOnAndCloseTheStore()
    {
        Player.Load("5");
        // Tap returns true because the frame loaded a scene.
        Assert.True(Player.Tap("ButtonManager Reload"));
        Assert.Equal("5", Scene());
        Player.Tap("ButtonManager NextLevel");
        Assert.Equal("6", Scene());
        Player.Load("300");
        // After the last level no scene loads, so Tap returns false.
        Assert.False(Player.Tap("ButtonManager NextLevel"));
        Assert.Equal("300", Scene());

        Player.Tap("ButtonManager GoStore");
        // In a level the store's backButton carries a ButtonManager, which receives Close and
        // GoBack.
        Player.Tap("backButton Close");
        Assert.Null(Find("StorePanel"));

        Player.Tap("ButtonManager GoStore");
        Player.Tap("StorePanel BuyCoin 100");
        Player.Tap("StorePanel UpdateCoin");
        Player.Tap("backButton GoBack");
        Assert.Null(Find("StorePanel"));
        // 200 + 100 bought = 300.
        Assert.Equal("300", Text("coin"));

        Player.Tap("ButtonManager Home");
        Assert.Equal("MainMenu", Scene());
    }

    [Fact]
    public void WindPushesObstaclesAndTheGlass()
    {
        Player.Load("1");
        // The third word names an object whose Collider2D becomes the message argument.
        Player.Tap("windzone OnTriggerEnter2D obstacle");
        Player.Tap("windzone OnTriggerEnter2D glass");
        Player.Tap("glass OnTriggerEnter2D windzone");
        // The push is 100 along x and 0 along y.
        Assert.Equal(100, Find("obstacle").GetComponent<Rigidbody2D>().totalForce.x);
        Assert.Equal(0, Find("obstacle").GetComponent<Rigidbody2D>().totalForce.y);
        Assert.Equal(100, Find("glass").GetComponent<Rigidbody2D>().totalForce.x);
    }

    [Fact]
    public void MoreGamesIconPicksASpriteAndChangesEvery30Seconds()
    {
        MainMenu.ChannelString = "IOS";
        Player.Load("MainMenu");
        // Needs files named icon… under Resources beside the test binary; LoadAll makes one sprite
        // per file.
        Assert.StartsWith("icon", Find("moreGameButton").GetComponent<Image>().sprite.name);

        // 31 seconds is more than the 30-second interval, so this one frame's Update swaps the
        // icon and prints index=.
        Time.deltaTime = 31;
        Player.Frame();
        // Reset so that frames run later in this test see no elapsed time.
        Time.deltaTime = 0;
        Assert.Contains("index=", console.ToString());
    }
}
