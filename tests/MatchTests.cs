/*
 * Drives the match-screen scripts: the Flagechange bar, the Pause buttons, the Warning
 * confirmations and Shoot_Script. The constructor creates the pause, help and warning windows
 * hidden and the pause and sound buttons shown. The tests click or touch buttons, then check
 * Time.timeScale, which windows are active and the ad lines in the log. Each test relies on the
 * scene and settings it sets up itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests : Scene
{
	GameObject windowPause, pauseBtn, soundBtn, windowHelp, warningMainmenu, warningReplay;
	Texture2D normal = new Texture2D { name = "normal" }, pressed = new Texture2D { name = "pressed" };

	public MatchTests()
	{
		windowPause = new GameObject("pause window");
		pauseBtn = new GameObject("pause");
		soundBtn = new GameObject("sound");
		windowHelp = new GameObject("help window");
		warningMainmenu = new GameObject("main menu warning");
		warningReplay = new GameObject("replay warning");
		windowPause.SetActive(false);
		windowHelp.SetActive(false);
		warningMainmenu.SetActive(false);
		warningReplay.SetActive(false);
	}

	/// <summary>
	/// Team i is named "team i" and has the sprite "flag i", so the assertions can tie an index to
	/// both.
	/// </summary>
	static Flagechange Bar()
	{
		Flagechange bar = Add<Flagechange>("bar");
		bar.is_use_for_bar = true;
		bar.taemm_name = new string[10];
		bar.flags = new Sprite[10];
		for (int i = 0; i < 10; i++)
		{
			bar.taemm_name[i] = "team " + i;
			bar.flags[i] = new Sprite { name = "flag " + i };
		}
		bar.player_name = Add<Text>("player name");
		bar.opponent_name = Add<Text>("opponent name");
		bar.player_flag = Add<Image>("player flag");
		bar.opponent_flag = Add<Image>("opponent flag");
		return bar;
	}

	[Fact]
	public void TheBarShowsBothChosenTeamsAndHidesTheBanner()
	{
		PlayerPrefs.SetInt("playerteam", 2);
		PlayerPrefs.SetInt("oppentsteam", 5);
		Flagechange bar = Bar();
		Engine.Frame(0.1f);
		Assert.Equal("team 2", bar.player_name.text);
		Assert.Same(bar.flags[2], bar.player_flag.sprite);
		Assert.Equal("team 5", bar.opponent_name.text);
		Assert.Same(bar.flags[5], bar.opponent_flag.sprite);
		Assert.Contains("ad: banner hidden", log.ToString());
	}

	/// <summary>
	/// Rows are the match type, the tournament stage and the expected opponent. With type 2, stages
	/// 1 to 4 read the group1, group2, semifinal and final keys (6 to 9), and stage 5 gives 0. With
	/// type 1, the opponent shown is the player's own team 3, not oppentsteam 5.
	/// </summary>
	[Theory]
	[InlineData(2, 1, 6)]
	[InlineData(2, 2, 7)]
	[InlineData(2, 3, 8)]
	[InlineData(2, 4, 9)]
	[InlineData(2, 5, 0)]
	[InlineData(1, 1, 3)]
	public void TheOpponentComesFromTheTournamentStageOrIsThePlayersOwnTeam(int type, int stage, int opponent)
	{
		PlayerPrefs.SetInt("playerteam", 3);
		PlayerPrefs.SetInt("oppentsteam", 5);
		PlayerPrefs.SetInt("is_tounament_match", type);
		PlayerPrefs.SetInt("status_tounament", stage);
		PlayerPrefs.SetInt("oponent__group1", 6);
		PlayerPrefs.SetInt("oponent__group2", 7);
		PlayerPrefs.SetInt("oponent__semifinal", 8);
		PlayerPrefs.SetInt("oponent__final", 9);
		Flagechange bar = Bar();
		Engine.Frame(0.1f);
		Assert.Equal("team " + opponent, bar.opponent_name.text);
		Assert.Same(bar.flags[opponent], bar.opponent_flag.sprite);
	}

	/// <summary>
	/// The 10 by 10 inset at the origin means a touch at (5, 5) hits the button and one at (50, 50)
	/// misses.
	/// </summary>
	Pause Button(Pause.Pause_status type)
	{
		Pause pause = Sound<Pause>(type.ToString());
		pause.Pause_statusType = type;
		pause.level_guitexture = pause.gameObject.AddComponent<GUITexture>();
		pause.level_guitexture.pixelInset = new Rect(0, 0, 10, 10);
		pause.level_tex2d = new[] { normal, pressed };
		pause.window_pause = windowPause;
		pause.pauseBtn = pauseBtn;
		pause.SoundBtn = soundBtn;
		pause.window_help = windowHelp;
		pause.window_warning_mainmenu = warningMainmenu;
		pause.window_warning_replay = warningReplay;
		return pause;
	}

	[Fact]
	public void PauseStopsTimeUntilResume()
	{
		Click(Button(Pause.Pause_status.Pause));
		Assert.Equal(0, Time.timeScale);
		Assert.False(pauseBtn.active);
		Assert.False(soundBtn.active);
		Assert.True(windowPause.active);
		Assert.Contains("ad: banner shown", log.ToString());

		Click(Button(Pause.Pause_status.Resume));
		Assert.Equal(1, Time.timeScale);
		Assert.True(pauseBtn.active);
		Assert.True(soundBtn.active);
		Assert.False(windowPause.active);
		Assert.Contains("ad: banner hidden", log.ToString());
	}

	[Theory]
	[InlineData(Pause.Pause_status.Mainmenu, "main menu warning", false)]
	[InlineData(Pause.Pause_status.Replay, "replay warning", false)]
	[InlineData(Pause.Pause_status.Helps, "help window", true)]
	public void ThePauseWindowsButtonsOpenTheirWindows(Pause.Pause_status type, string window, bool pauseWindowStays)
	{
		// The pause window starts shown: Helps keeps it open, while the two warnings replace it.
		windowPause.SetActive(true);
		Click(Button(type));
		Assert.NotNull(GameObject.Find(window));
		Assert.Equal(pauseWindowStays, windowPause.active);
	}

	static void TouchAt(TouchPhase phase, float x, float y)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		Engine.Frame(0.1f);
	}

	[Fact]
	public void OnPhonesATouchActsOnlyWhenItEndsOnTheButton()
	{
		// On Android a mouse click does nothing, so the time scale stays 1.
		Application.platform = RuntimePlatform.Android;
		Pause pause = Button(Pause.Pause_status.Pause);
		Click(pause);
		Assert.Equal(1, Time.timeScale);

		TouchAt(TouchPhase.Began, 5, 5);
		Assert.Same(pressed, pause.level_guitexture.texture);
		// A touch that ends outside the button restores the normal image and does not pause.
		TouchAt(TouchPhase.Ended, 50, 50);
		Assert.Equal(1, Time.timeScale);
		Assert.Same(normal, pause.level_guitexture.texture);

		TouchAt(TouchPhase.Began, 5, 5);
		TouchAt(TouchPhase.Ended, 5, 5);
		Assert.Equal(0, Time.timeScale);
		Assert.Same(normal, pause.level_guitexture.texture);
		Assert.Contains("ad: interstitial shown", log.ToString());
	}

	/// <summary>
	/// Every confirmation here uses the replay warning as its window, which the No test relies on.
	/// </summary>
	Warning Confirm(Warning.warnignbtn type)
	{
		Warning warning = Sound<Warning>(type.ToString());
		warning.warnignbtnType = type;
		warning.level_guitexture = warning.gameObject.AddComponent<GUITexture>();
		warning.level_tex2d = new[] { normal, pressed };
		warning.window_pause = windowPause;
		warning.window_warning = warningReplay;
		return warning;
	}

	/// <summary>
	/// Puts the static match state in a mid-game, paused condition for the reset checks.
	/// </summary>
	static void PlayedMatch()
	{
		InGameState_Script.score_local = 2;
		InGameState_Script.score_visiting = 1;
		InGameState_Script.timer = 30;
		InGameState_Script.firsthalfcomplete = true;
		InGameState_Script.secondhalfcomplete = true;
		Time.timeScale = 0;
	}

	static void AssertCleared()
	{
		Assert.Equal(0, InGameState_Script.score_local);
		Assert.Equal(0, InGameState_Script.score_visiting);
		Assert.Equal(0, InGameState_Script.timer);
		Assert.False(InGameState_Script.firsthalfcomplete);
		Assert.False(InGameState_Script.secondhalfcomplete);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void YesReplayClearsTheMatchAndLoadsItAgain()
	{
		PlayedMatch();
		Click(Confirm(Warning.warnignbtn.Yes__replay));
		AssertCleared();
		Assert.Equal("Play match", Application.loadedLevelName);
	}

	[Fact]
	public void YesMainmenuClearsTheMatchAndLoadsLevel0AndNoReturnsToThePauseWindow()
	{
		warningReplay.SetActive(true);
		Click(Confirm(Warning.warnignbtn.No));
		Assert.True(windowPause.active);
		Assert.False(warningReplay.active);

		PlayedMatch();
		Click(Confirm(Warning.warnignbtn.Yes__mainmenu));
		AssertCleared();
		// The menu is loaded by index 0; the stub leaves the name unset for a load by index.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheShootButtonHandsPressAndReleaseToTheBallEveryFrame()
	{
		Sphere ball = Add<Sphere>("Sphere");
		Shoot_Script shoot = Add<Shoot_Script>("shoot");
		shoot.sphere = ball.gameObject;
		shoot.OnClickShoot();
		Engine.Frame(0.1f);
		Assert.True(ball.pressiPhoneShootButton);
		Assert.False(ball.pressiPhoneShootButtonEnded);
		// The flag is cleared by hand to show that the next frame sets it again rather than only
		// once.
		ball.pressiPhoneShootButton = false;
		Engine.Frame(0.1f);
		Assert.True(ball.pressiPhoneShootButton);

		shoot.OnLeaveShoot();
		Engine.Frame(0.1f);
		Assert.False(ball.pressiPhoneShootButton);
		Assert.True(ball.pressiPhoneShootButtonEnded);
	}
}
