/*
 * Drives the menu scripts Newtournament, MusicController, deactivatte, deactivatte1, Loading and
 * MusicController2. Each test builds its objects, runs frames so that Start and Update run, and
 * checks active flags, PlayerPrefs keys or AudioSource.isPlaying.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void TournamentButtonsShowOnlyOnceATeamIsSelected()
	{
		// "before" starts in the first frame, while team_selected is unset; "after" starts in the
		// second frame, after it has been set to 1.
		Newtournament before = Add<Newtournament>("menu");
		before.tournament_btns = new GameObject("tournament");
		Engine.Frame(0.1f);
		PlayerPrefs.SetInt("team_selected", 1);
		Newtournament after = Add<Newtournament>("menu");
		after.tournament_btns = new GameObject("tournament");
		Engine.Frame(0.1f);
		Assert.False(before.tournament_btns.active);
		Assert.True(after.tournament_btns.active);
	}

	[Fact]
	public void MenuMusicSeedsTheSettingsOnTheFirstRunAndPlays()
	{
		AudioSource music = Sound<MusicController>("music").GetComponent<AudioSource>();
		Engine.Frame(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.True(music.isPlaying);
		PlayerPrefs.SetInt("Music", 0);
		music.GetComponent<MusicController>().music_off();
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void MenuMusicKeepsSettingsOnceStoredAndMusicOffStopsOnlyWhenMusicIs0()
	{
		// With "sound" already stored, the music settings are not seeded: "Music" stays missing
		// and nothing plays.
		PlayerPrefs.SetInt("sound", 0);
		AudioSource music = Sound<MusicController>("music").GetComponent<AudioSource>();
		Engine.Frame(0.1f);
		Assert.False(PlayerPrefs.HasKey("Music"));
		Assert.False(music.isPlaying);
		PlayerPrefs.SetInt("Music", 1);
		music.GetComponent<MusicController>().music_on();
		// music_off leaves the music playing because "Music" is 1.
		music.GetComponent<MusicController>().music_off();
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void ClosingAPanelTellsPlayToReset()
	{
		Receiver play = Add<Receiver>("play");
		deactivatte close = Add<deactivatte>("close");
		close.gameobject = new GameObject("panel");
		Click(close);
		Assert.False(close.gameobject.active);
		Assert.Equal(1, play.resets);
	}

	[Fact]
	public void TheOtherPanelClosesOnClick()
	{
		deactivatte1 close = Add<deactivatte1>("close");
		close.gameobject = new GameObject("panel");
		Click(close);
		Assert.False(close.gameobject.active);
	}

	[Fact]
	public void TheBackKeyClosesBothPanelsOnlyOnAndroid()
	{
		Receiver play = Add<Receiver>("play");
		deactivatte close = Add<deactivatte>("close");
		close.gameobject = new GameObject("panel");
		deactivatte1 close1 = Add<deactivatte1>("close1");
		close1.gameobject = new GameObject("panel1");
		// The back key is ignored off Android, and on Android a frame without the key closes
		// nothing.
		Input.keysUp = new[] { KeyCode.Escape };
		Engine.Frame(0.1f);
		Assert.True(close.gameobject.active);
		Assert.True(close1.gameobject.active);

		Application.platform = RuntimePlatform.Android;
		Engine.Frame(0.1f);
		Assert.True(close.gameobject.active);
		Input.keysUp = new[] { KeyCode.Escape };
		Engine.Frame(0.1f);
		Assert.False(close.gameobject.active);
		Assert.False(close1.gameobject.active);
		Assert.Equal(1, play.resets);
	}

	[Fact]
	public void TheLoadingScreenHidesBothPlayers()
	{
		Loading loading = Add<Loading>("loading");
		loading.Player = new GameObject("Player");
		loading.Oponenet = new GameObject("Oponenet");
		Engine.Frame(0.1f);
		Assert.False(loading.Player.active);
		Assert.False(loading.Oponenet.active);
	}

	[Fact]
	public void StageOneMusicFollowsTheSettingAtOnce()
	{
		PlayerPrefs.SetInt("Music", 1);
		AudioSource music = Sound<MusicController2>("music").GetComponent<AudioSource>();
		Engine.Frame(0.1f);
		Assert.True(music.isPlaying);
		PlayerPrefs.SetInt("Music", 0);
		music.GetComponent<MusicController2>().music_off();
		Assert.False(music.isPlaying);
		PlayerPrefs.SetInt("Music", 1);
		music.GetComponent<MusicController2>().musiccc_on();
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void LaterStagesStartTheMusicAfter5_85Seconds()
	{
		PlayerPrefs.SetInt("Music", 1);
		AudioSource music = Sound<MusicController2>("music").GetComponent<AudioSource>();
		music.GetComponent<MusicController2>().is_stage_1_sound = false;
		// Playing before the first frame is undone once the script starts.
		music.Play();
		Engine.Frame(0.1f);
		Assert.False(music.isPlaying);
		// Start runs in the first frame, so these checks fall 5.8 s and 5.9 s after it: the music
		// is off at the first and on at the second.
		Engine.Frame(5.8f);
		Assert.False(music.isPlaying);
		Engine.Frame(0.1f);
		Assert.True(music.isPlaying);
	}
}
