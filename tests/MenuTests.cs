/*
 * Drives the main menu, its popups, level selection and the pause menu with taps at fixed screen
 * pixels and back-key presses. It checks the game state, drawn images and logged events that
 * follow. Play.Start loads the MainMenu scene and waits out its 2.5-second opening, and
 * PlayButtonY reads the play button's drawn y to follow its slide in.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	internal static float PlayButtonY() { return Engine.Drawn.First(d => d.name == "BTN_PLAY_NORMAL").rect.y; }

	[Fact]
	public void StartShowsTheMenuWithMusicAdsAndSession()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.LoadScene("MainMenu");
		Engine.Frame();
		Assert.True(Play.Drew("TEXT_TITLE_NEW01"));
		// On the first frame the play button is at 970, below the 960-pixel screen, and 2.5
		// seconds later it rests at 460.
		Assert.Equal(970, PlayButtonY());
		Engine.Seconds(2.5f);
		Assert.Equal(GAME_STATE.MAINMENU, GameStates.currentState);
		Assert.True(Play.Drew("TEXT_TITLE_NEW02"));
		Assert.Equal(460, PlayButtonY());
		foreach (string e in new[] { "sound: BG (loop)", "ad: banner phone320x50 at BottomCenter", "ad: interstitial requested", "analytics: session started, key YOUR_FLURRY_API_KEY" })
			Assert.True(Play.Logged(e), e);
	}

	[Fact]
	public void PlayOpensLevelSelection()
	{
		Play.ToLevelSelection();
		Assert.Equal(GAME_STATE.LEVELSELECTION, GameStates.currentState);
		Assert.True(Play.Logged("ad: interstitial shown"));
		Assert.True(Play.Logged("analytics: event PLAY"));
		Assert.True(Play.Drew("TEXT_LEVELSTIT"));
	}

	[Fact]
	public void HowToPlayOpensHelpAndItsBackButtonReturns()
	{
		Play.Start();
		// How to play is at (300, 610), and the help screen's back button is at (50, 50).
		Play.Tap(300, 610);
		Assert.Equal(GAME_STATE.HELP, GameStates.currentState);
		Assert.True(Play.Logged("analytics: event HOWTOPLAY"));
		Engine.Frame();
		Assert.True(Play.Drew("TEXT_HELP"));
		Play.Tap(50, 50);
		Assert.Equal(GAME_STATE.MAINMENU, GameStates.currentState);
	}

	[Fact]
	public void PrivacyAndFacebookOpenTheirAddresses()
	{
		Play.Start();
		// These two buttons open the privacy page and the social page.
		Play.Tap(300, 730);
		Play.Tap(450, 840);
		Assert.True(Play.Logged("open URL: http://www.example-studio.example/privacy.html"));
		Assert.True(Play.Logged("open URL: https://www.facebook.com/examplestudio"));
	}

	[Fact]
	public void SoundButtonTurnsSoundOffAndOn()
	{
		Play.Start();
		Play.Tap(555, 840);
		Engine.Frame();
		Assert.False(MySound.SharedInstance.soundON);
		Assert.True(Play.Drew("BTN_SOUND_OFF"));
		// Events are cleared, so the music logged after sound comes back on must be new.
		Engine.Events.Clear();
		Play.Tap(555, 840);
		Assert.True(MySound.SharedInstance.soundON);
		Assert.True(Play.Logged("sound: BG (loop)"));
	}

	[Fact]
	public void BackKeyOpensTheExitPopupWhoseButtonsCloseAndQuit()
	{
		Play.Start();
		Play.Back();
		Engine.Frame();
		Assert.True(GUIManager.exitpopupflag);
		Assert.True(Play.Logged("ad: interstitial shown"));
		Assert.True(Play.Drew("TEXT_EXIT"));
		// A tap inside the popup is not passed through to the play button behind it.
		Play.Tap(320, 465);
		Assert.False(GameManager1.SharedInstance.PlayBtnClicked);
		// (400, 510) closes the popup without quitting. After the popup is reopened, (200, 510)
		// quits.
		Play.Tap(400, 510);
		Assert.False(GUIManager.exitpopupflag);
		Assert.False(Engine.QuitCalled);
		Play.Back();
		Engine.Frame();
		Play.Tap(200, 510);
		Assert.True(Engine.QuitCalled);
	}

	[Fact]
	public void LevelSelectionOpensOnlyReachedLevelsAndReturns()
	{
		Play.ToLevelSelection();
		// With no level finished, level 2's button at (320, 260) is locked.
		Play.Tap(320, 260);
		Assert.Equal(GAME_STATE.LEVELSELECTION, GameStates.currentState);
		Play.Tap(80, 60);
		Engine.Seconds(1);
		Assert.Equal(GAME_STATE.MAINMENU, GameStates.currentState);
		Play.ToLevelSelection();
		Play.Back();
		Assert.Equal(GAME_STATE.MAINMENU, GameStates.currentState);
		Play.ToLevelSelection();
		// Finishing level 1 unlocks level 2, whose tap starts Loading with level 2 selected.
		PlayerPrefs.SetInt("levelfinishedArcade", 1);
		Engine.Frame();
		Play.Tap(320, 260);
		Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
		Assert.Equal(2, GameManager1.SharedInstance.selectedlevelno);
	}

	[Fact]
	public void LevelButtonLoadsTheLevelAndStartsPlay()
	{
		Play.StartLevel(1, 140, 260);
		Assert.True(Play.Logged("scene: Level 1"));
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Engine.Frame();
		// Level 1's screen draws 18 and 4000, and 4000 is the score BoardTests uses to win it.
		Assert.True(Play.Drew("18"));
		Assert.True(Play.Drew("4000"));
		Assert.NotNull(GameObject.Find("Column Manager"));
	}

	[Fact]
	public void PauseMenuResumesReloadsAndLeaves()
	{
		Play.StartLevel(1, 140, 260);
		Play.Tap(318, 800);
		Assert.Equal(GAME_STATE.PAUSEMENU, GameStates.currentState);
		Engine.Frame();
		// A tap at (318, 800) opens the pause menu and stops scaled time, and (470, 650) resumes.
		Assert.Equal(0, Time.timeScale);
		Play.Tap(470, 650);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(1, Time.timeScale);
		Play.Tap(318, 800);
		// (150, 650) reloads the level through Loading. (320, 650) leaves for the MainMenu scene,
		// which opens in level selection.
		Play.Tap(150, 650);
		Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
		Engine.Events.Clear();
		Engine.Seconds(12.5f);
		Assert.True(Play.Logged("scene: Level 1"));
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Play.Tap(318, 800);
		Play.Tap(320, 650);
		Engine.Frame();
		Assert.True(Play.Logged("scene: MainMenu"));
		Assert.Equal(GAME_STATE.LEVELSELECTION, GameStates.currentState);
	}

	[Fact]
	public void BackKeyAndFocusPauseDuringPlay()
	{
		Play.StartLevel(1, 140, 260);
		Play.Back();
		Assert.Equal(GAME_STATE.PAUSEMENU, GameStates.currentState);
		Assert.Equal(0, Time.timeScale);
		Play.Back();
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(1, Time.timeScale);
		Assert.False(GameManager.instance.isBusy);
		// Focus reported to every component pauses a level in play.
		Engine.SendToAll("OnApplicationFocus", true);
		Assert.Equal(GAME_STATE.PAUSEMENU, GameStates.currentState);
	}
}
