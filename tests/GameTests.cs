using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a fresh install: the engine, PlayerPrefs and billing start empty, then the
// example boots the game and clicks its buttons as a player would.
public class GameTests
{
	readonly StringWriter output = new StringWriter();
	readonly List<string> loaded = new List<string>();

	public GameTests()
	{
		Console.SetOut(output);
		Engine.Reset();
		// Must follow Engine.Reset, which nulls sceneLoaded and would drop this handler, and
		// precede Game.Boot, so that the boot's Menu load is recorded.
		SceneManager.sceneLoaded += loaded.Add;
	}

	/// <summary>
	/// Find skips inactive objects, and destroyed ones leave the object list, so a lock that is
	/// hidden or destroyed reads as not showing.
	/// </summary>
	static bool LockShows(int level) { return GameObject.Find("Lock" + level) != null; }
	static float StripX() { return GameObject.Find("Levels").transform.localPosition.x; }
	void Clicks(params string[] names) { foreach (string name in names) Game.Click(name); }

	[Fact]
	public void BootKeepsConfigsMarksFirstLaunchRequestsAdAndLoadsMenu()
	{
		Game.Boot();
		Assert.Equal("Menu", SceneManager.activeScene);
		Assert.NotNull(GameObject.Find("GameConfigs"));
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstTimeLaunch"));
		Assert.True(AdMobAndroid.isInterstitalReady());
	}

	// ShowAd's branches: the first Loading shows nothing, then the interstitial,
	// then Unity ads until the new request 3 minutes later.
	[Fact]
	public void LoadingShowsTheRightAdAndGoesOn()
	{
		Game.Boot();
		Game.Click("MenuPlay");
		Assert.Equal(new[] { "Menu", "Loading", "LevelSelection" }, loaded);
		Assert.Equal(2, PlayerPrefs.GetInt("isFirstTimeLaunch"));
		Assert.DoesNotContain(" shown", output.ToString());
		Game.Click("Level1");
		Assert.Contains("AdMob interstitial shown", output.ToString());
		Assert.False(AdMobAndroid.isInterstitalReady());
		Game.Click("LcRetryBtn");
		Assert.Contains("Unity ad shown", output.ToString());
		// One 180-second frame moves the clock far enough that every Invoke falling due within
		// that span runs in this step.
		Engine.Step(180);
		Assert.True(AdMobAndroid.isInterstitalReady());
	}

	[Fact]
	public void NoAdsBuyShowsNoAdAndRequestsNone()
	{
		GoogleIAB.setPaidForTest("com.modern.robot.fighting.noads");
		Game.Boot();
		Assert.False(AdMobAndroid.isInterstitalReady());
		Clicks("MenuPlay", "Level1", "LcRetryBtn");
		Assert.DoesNotContain(" shown", output.ToString());
	}

	[Fact]
	public void MenuStoreAndHomeButtons()
	{
		Game.Boot();
		GameObject sound = GameObject.Find("SoundObj");
		Game.Click("StoreBtn");
		Assert.Equal("Store", SceneManager.activeScene);
		Assert.Same(sound, GameObject.Find("SoundObj"));
		Game.Click("HomeBtn");
		Assert.Equal(new[] { "Menu", "Store", "Loading", "Menu" }, loaded);
		// MakeScene adds a new SoundObj on each Menu load, and Find returns the earliest active
		// match, so this expects the kept one to be gone or inactive by then.
		Assert.NotSame(sound, GameObject.Find("SoundObj"));
	}

	[Fact]
	public void MoreGamesOpensTheDeveloperPage()
	{
		Game.Boot();
		Game.Click("MoreBtn");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
	}

	[Fact]
	public void UnpaidPurchaseGrantsNothingAndAsksTheInventoryAgain()
	{
		Game.Boot();
		Clicks("StoreBtn", "NoAds", "UnlockAllLevels");
		Assert.Equal(0, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		// Split gives one more piece than there are occurrences, so this demands exactly three
		// printed occurrences of the event name.
		Assert.Equal(3, output.ToString().Split("queryInventorySucceededEvent").Length - 1);
	}

	[Fact]
	public void PaidPurchaseGrantsTheProduct()
	{
		Game.Boot();
		GoogleIAB.setPaidForTest("com.modern.robot.fighting.noads");
		GoogleIAB.setPaidForTest("com.modern.robot.fighting.unlocklevels");
		Clicks("StoreBtn", "NoAds", "UnlockAllLevels");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(20, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void OwnedProductsAreRestoredAtStart()
	{
		GoogleIAB.setPaidForTest("com.modern.robot.fighting.noads");
		GoogleIAB.setPaidForTest("com.modern.robot.fighting.unlocklevels");
		Game.Boot();
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(20, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void FreshInstallShowsEveryLockAndPopsTheButtonsIn()
	{
		Game.Boot();
		Game.buttons.MenuPlay();
		// Calling MenuPlay directly skips Settle; the first step runs Loading's Start, which loads
		// LevelSelection, and the second runs that scene's Starts, leaving the pop-in tweens
		// unfinished.
		Engine.Step(0.1f);
		Engine.Step(0.1f);
		Assert.Equal(0, GameObject.Find("HomeBtn").transform.localScale.x);
		// Settle waits until no iTween components remain, and a finished tween sets its end value
		// exactly, so the scales compare equal to 1.
		Game.Settle();
		Assert.Equal(1, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.All(Enumerable.Range(2, 19), n => Assert.True(LockShows(n)));
		Assert.Equal(0, StripX());
		Assert.Equal(1, GameObject.Find("HomeBtn").transform.localScale.x);
		Assert.Equal(1, GameObject.Find("StoreBtn").transform.localScale.y);
	}

	/// <summary>
	/// Traced: 5 unlocked hides locks 2 to 5 and scrolls four 1000-unit pages to -4000; 21, past
	/// the 20 levels, hides every lock but expects the strip at 0, unlike 20 in the scroll test.
	/// </summary>
	[Theory]
	[InlineData(5, 5, -4000)]
	[InlineData(21, 20, 0)]
	public void UnlockedCountHidesLocksAndScrolls(int unlocked, int lastHidden, float x)
	{
		Game.Boot();
		PlayerPrefs.SetInt("TotalLevelsUnlocked", unlocked);
		Game.Click("MenuPlay");
		Assert.All(Enumerable.Range(2, 19), n => Assert.Equal(n > lastHidden, LockShows(n)));
		Assert.Equal(x, StripX());
	}

	[Fact]
	public void ScrollMovesOnePageAndStopsAtTheEnds()
	{
		Game.Boot();
		Clicks("MenuPlay", "LvlSelPrev");
		Assert.Equal(0, StripX());
		Game.Click("LvlSelNext");
		Assert.Equal(-1000, StripX());
		Game.Click("LvlSelPrev");
		Assert.Equal(0, StripX());
		// This takes effect only after Home and MenuPlay load the scene again: 20 unlocked gives
		// -(20-1) times 1000, that is -19000.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 20);
		Clicks("HomeBtn", "MenuPlay");
		Assert.Equal(-19000, StripX());
		Game.Click("LvlSelNext");
		Assert.Equal(-19000, StripX());
		Game.Click("LvlSelPrev");
		Assert.Equal(-18000, StripX());
	}

	[Fact]
	public void UnlockedLevelsPlayAndLockedOnesDoNothing()
	{
		Game.Boot();
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 3);
		Clicks("MenuPlay", "Level4");
		Assert.Equal("LevelSelection", SceneManager.activeScene);
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentLevel"));
		Game.Click("Level3");
		Assert.Equal("Mainscene", SceneManager.activeScene);
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void LevelCompleteRetriesOrGoesBackThroughLoading()
	{
		Game.Boot();
		Clicks("MenuPlay", "Level1");
		loaded.Clear();
		Clicks("LcRetryBtn", "LcNextBtn");
		Assert.Equal(new[] { "Loading", "Mainscene", "Loading", "LevelSelection" }, loaded);
	}
}
