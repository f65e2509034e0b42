/*
 * Drives the three menu levels with taps and keys and checks the results through the engine log,
 * the saved preferences, panel positions and the level loaded next. MainScreen covers the intro,
 * play, options, sound and vibration switches, rating, quitting and the timed interstitial. InMode
 * covers the mode carousel and its buttons, and InTotal covers the saved distances and the ways
 * out.
 */
using UnityEngine;
using Xunit;

public class MainScreenTests : GameTest
{
	public MainScreenTests() : base("MainScreen") { }

	[Fact]
	public void MusicPlaysAtStart()
	{
		Assert.True(Logged("play music on Music"));
	}

	[Fact]
	public void TappingTheIntroHidesIt()
	{
		Tap("TapIntro");
		Assert.Null(Find("Intro"));
	}

	[Fact]
	public void PlayFadesClicksAndOpensInModeHalfASecondLater()
	{
		Tap("Play");
		Assert.True(Logged("play click on Click"));
		Engine.Run(0.2f);
		// At 0.2 seconds the button has faded out but the level is unchanged; InMode follows by
		// 0.6.
		Assert.Equal(0f, Alpha("Play"));
		Assert.Equal("MainScreen", Application.loadedLevelName);
		Engine.Run(0.4f);
		Assert.Equal("InMode", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsPanelSlidesInAndOutByKeysAndTaps()
	{
		Key("o");
		Engine.Run(0.5f);
		// Half a second slides the options panel up to between 7 and 7.5.
		Assert.InRange(Find("Menu").transform.position.y, 7f, 7.5f);
		Assert.True(Logged("play click2 on Click2"));
		Tap("Back");
		Engine.Run(0.5f);
		Assert.True(Find("Menu").transform.position.y <= 0);
		Tap("Option");
		Engine.Run(0.5f);
		Assert.True(Find("Menu").transform.position.y >= 7f);
		Key("b");
		Engine.Run(0.5f);
		Assert.True(Find("Menu").transform.position.y <= 0);
	}

	[Fact]
	public void SKeyTogglesTheSoundAndTheNextStartKeepsIt()
	{
		Assert.Equal(1, PlayerPrefs.GetInt("audio"));
		Key("s");
		Assert.Equal(0, PlayerPrefs.GetInt("audio"));
		Assert.Equal(0f, Alpha("Sound"));
		// With sound off the click is not played.
		Assert.False(Logged("play click on Click"));
		Load("MainScreen");
		Engine.Run(0.1f);
		Assert.Equal(0f, Alpha("Sound"));
		// Reloading with sound off starts no music, so the first play stays the only one.
		Assert.Equal(1, Count("play music on Music"));
		Key("s");
		Assert.Equal(1, PlayerPrefs.GetInt("audio"));
		Assert.True(Logged("play click on Click"));
	}

	[Fact]
	public void VibrateTapTogglesThePreference()
	{
		Key("o");
		Engine.Run(0.5f);
		Tap("Vibrate");
		Assert.Equal(0, PlayerPrefs.GetInt("vibrate"));
		// Turning vibration off gives no vibration; turning it back on does vibrate.
		Assert.False(Logged("Vibrate"));
		Tap("Vibrate");
		Assert.Equal(1, PlayerPrefs.GetInt("vibrate"));
		Assert.True(Logged("Vibrate"));
	}

	[Fact]
	public void MorePlaysTheSecondClick()
	{
		Tap("More");
		Assert.True(Logged("play click2 on Click2"));
	}

	[Fact]
	public void EscapeQuits()
	{
		Key("escape");
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void RatePanelShowsAndHidingItOpensTheStorePage()
	{
		Find("UIManager").SendMessage("ShowPanelRate");
		Assert.NotNull(Find("PanelRate"));
		Find("UIManager").SendMessage("HidePanelRate");
		Assert.Null(Find("PanelRate"));
		Assert.Contains(Engine.Log, l => l.StartsWith("OpenURL market://details?id="));
	}

	[Fact]
	public void AnInterstitialShowsEveryTwoMinutes()
	{
		// None by 119 seconds, exactly one by 121.
		Engine.Run(119f);
		Assert.False(Logged("ads: interstitial shown"));
		Engine.Run(2f);
		Assert.Equal(1, Count("ads: interstitial shown"));
	}
}

public class InModeTests : GameTest
{
	public InModeTests() : base("InMode") { }

	[Fact]
	public void ArrowsTurnTheCarouselAndEscapeGoesBack()
	{
		// The carousel starts at its left end, where there is no back arrow.
		Assert.Null(Find("BackFrame"));
		Tap("NextFrame");
		Assert.NotNull(Find("BGMid"));
		Assert.Null(Find("BGLeft"));
		Assert.NotNull(Find("BackFrame"));
		Tap("NextFrame");
		Assert.NotNull(Find("BGRight"));
		Assert.Null(Find("NextFrame"));
		Engine.Run(0.5f);
		Assert.Equal(0f, Find("DynamicRight").transform.position.x);
		Tap("BackFrame");
		Assert.NotNull(Find("BGMid"));
		// One click2 for each of the three arrow taps.
		Assert.Equal(3, Count("play click2 on Click2"));
		Key("escape");
		Assert.Equal("MainScreen", Application.loadedLevelName);
	}

	[Fact]
	public void TheCarouselStopsAtBothEnds()
	{
		// Going back at the left end keeps it there; two steps right reach the right end and the
		// third changes nothing.
		Find("Modes").SendMessage("OnBackBackGround");
		Assert.NotNull(Find("BGLeft"));
		for (int i = 0; i < 3; i++)
			Find("Modes").SendMessage("OnNextBackGround");
		Assert.NotNull(Find("BGRight"));
		Assert.Null(Find("BGMid"));
	}

	[Theory]
	[InlineData("Classic")]
	[InlineData("Advanced")]
	public void ModeButtonsStartTheGame(string mode)
	{
		Tap(mode);
		Assert.True(Logged("play click on Click"));
		Assert.Equal("InGame", Application.loadedLevelName);
	}
}

public class InTotalTests : GameTest
{
	public InTotalTests() : base("InTotal") { }

	/// <summary>
	/// Saves a distance the way a finished game does and opens the totals level.
	/// </summary>
	void ShowTotal(int distance)
	{
		PlayerPrefs.SetInt("distance", distance);
		PlayerPrefs.Save();
		Load("InTotal");
	}

	[Fact]
	public void DistanceAndHighScoreAreKeptAcrossRuns()
	{
		ShowTotal(120);
		Assert.Equal("120", Text("CurrentDistance"));
		Assert.Equal("120", Text("HighDistance"));
		Assert.True(Logged("ads: interstitial shown"));
		// Restarts the engine on the same data folder, so 120 must come back from the saved file
		// as the high distance.
		Engine.Reset(dataPath);
		ShowTotal(80);
		Assert.Equal("80", Text("CurrentDistance"));
		Assert.Equal("120", Text("HighDistance"));
		ShowTotal(150);
		Assert.Equal("150", Text("HighDistance"));
	}

	[Fact]
	public void MenuAndReplayLeaveTheTotals()
	{
		Tap("Menu");
		Assert.Equal("MainScreen", Application.loadedLevelName);
		Load("InTotal");
		Tap("Replay");
		Assert.Equal("InMode", Application.loadedLevelName);
	}
}
