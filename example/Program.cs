// The start: plays the engine's part with the stand-in. It builds the objects of the menu scene and
// of the "Play match" scene, attaches the real scripts, sends them frames and input, and prints what
// they do.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Index i names texture i and sprite i, so the printed flags and bar texts read as team names
	/// and a stored team index can be checked by eye.
	/// </summary>
	static string[] teams = { "Brazil", "Germany", "Italy", "Argentina", "France", "Spain", "England", "Netherlands", "Portugal", "Uruguay" };

	/// <summary>
	/// Makes a new object that carries only the requested component.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// Puts an AudioSource on the object next to the script, and Main later reads that
	/// AudioSource's isPlaying to see whether music plays.
	/// </summary>
	static T Sound<T>(string name) where T : Component, new()
	{
		GameObject o = new GameObject(name);
		o.AddComponent<AudioSource>();
		return o.AddComponent<T>();
	}

	/// <summary>
	/// Sends enter, up and exit in the order a mouse click on a button produces; SendMessage calls
	/// the method on each component that has it and skips the rest.
	/// </summary>
	static void Click(Component button)
	{
		button.gameObject.SendMessage("OnMouseEnter");
		button.gameObject.SendMessage("OnMouseUp");
		button.gameObject.SendMessage("OnMouseExit");
	}

	static void Print(string what, object result)
	{
		Debug.Log("> " + what + ": " + result);
	}

	public static void Main()
	{
		// The menu scene.
		AudioSource music = Sound<MusicController>("music").GetComponent<AudioSource>();
		// Bare objects named "flag" and "play": the tests give them a Receiver that counts resets,
		// but here they have no components, so a message sent to them does nothing.
		new GameObject("flag");
		new GameObject("play");
		Add<Animation>("selectionmenu/player");
		Add<Animation>("selectionmenu/opponent");
		GUITexture playerFlag = Add<GUITexture>("player flag"), opponentFlag = Add<GUITexture>("opponent flag");
		Texture2D[] textures = new Texture2D[10];
		for (int i = 0; i < 10; i++)
			textures[i] = new Texture2D { name = teams[i] };
		FlagSelector[] arrows = new FlagSelector[4];
		// The casts 0 to 3 give one arrow each for p_up, p_down, op_up and op_down, in that order.
		for (int i = 0; i < 4; i++)
		{
			arrows[i] = Sound<FlagSelector>("arrow");
			arrows[i].BtnType = (click_statess)i;
			arrows[i].playerflages_guitexture = playerFlag;
			arrows[i].oppontflages_guitexture = opponentFlag;
			arrows[i].flages_texture2d = textures;
			arrows[i].click_BtnSound = new AudioClip { name = "click" };
			arrows[i].swipeSound = new AudioClip { name = "swipe" };
		}
		Newtournament tournament = Add<Newtournament>("tournament");
		tournament.tournament_btns = new GameObject("tournament buttons");
		deactivatte close = Add<deactivatte>("close");
		close.gameobject = new GameObject("settings panel");
		deactivatte1 close1 = Add<deactivatte1>("close1");
		close1.gameobject = new GameObject("about panel");

		// This first frame calls Start on every component; per MenuTests, on a first run
		// MusicController stores 1 for both "sound" and "Music" and plays.
		Engine.Frame(0.1f);
		Print("menu music playing", music.isPlaying + " (sound " + PlayerPrefs.GetInt("sound") + ", Music " + PlayerPrefs.GetInt("Music") + ")");
		Print("tournament buttons shown", tournament.tournament_btns.active);
		Print("flags", playerFlag.texture.name + " v " + opponentFlag.texture.name);
		foreach (FlagSelector arrow in arrows)
		{
			Click(arrow);
			// With clipLength 0.25, Play at time t ends at t + 0.25, so this frame ends the out
			// slide and lets the flag swap; the next frame ends the in slide, so the arrow is back
			// in Default before the next click.
			Engine.Frame(Animation.clipLength);
			Engine.Frame(Animation.clipLength);
			Print(arrow.BtnType + " stores playerteam " + PlayerPrefs.GetInt("playerteam") + ", oppentsteam " + PlayerPrefs.GetInt("oppentsteam") + ", flags", playerFlag.texture.name + " v " + opponentFlag.texture.name);
		}
		Click(close);
		Print("settings panel shown after its close button", close.gameobject.active);
		// Android and a released Escape in the same frame; Engine.Frame clears keysUp afterwards,
		// so the key counts for this one frame only.
		Application.platform = RuntimePlatform.Android;
		Input.keysUp = new[] { KeyCode.Escape };
		Engine.Frame(0.1f);
		Print("about panel shown after the Android back key", close1.gameobject.active);
		// On Android the Pause buttons answer only to touches, so the platform goes back to let
		// the later mouse clicks act.
		Application.platform = RuntimePlatform.LinuxPlayer;
		PlayerPrefs.SetInt("Music", 0);
		// music_off stops the music only because "Music" was just set to 0.
		music.GetComponent<MusicController>().music_off();
		Print("menu music playing after music_off", music.isPlaying);
		// Set back to 1 so that the stage music in the next scene is allowed to start.
		PlayerPrefs.SetInt("Music", 1);
		// Loading deactivates and drops every menu object and pending coroutine, so no menu script
		// gets another frame.
		Application.LoadLevel("Play match");
		Print("scene loaded", Application.loadedLevelName);

		// The "Play match" scene.
		Flagechange bar = Add<Flagechange>("bar");
		// The bar shows the playerteam and oppentsteam values that the arrows stored above.
		bar.is_use_for_bar = true;
		bar.taemm_name = teams;
		bar.flags = new Sprite[10];
		for (int i = 0; i < 10; i++)
			bar.flags[i] = new Sprite { name = teams[i] };
		bar.player_name = Add<Text>("player name");
		bar.opponent_name = Add<Text>("opponent name");
		bar.player_flag = Add<Image>("player flag");
		bar.opponent_flag = Add<Image>("opponent flag");
		Loading loading = Add<Loading>("loading");
		loading.Player = new GameObject("Player");
		loading.Oponenet = new GameObject("Oponenet");
		MusicController2 stage = Sound<MusicController2>("stage music");
		// A stage other than the first starts its music only after a wait, which Frame(6f) below
		// lets pass.
		stage.is_stage_1_sound = false;
		Shoot_Script shoot = Add<Shoot_Script>("shoot");
		Sphere ball = Add<Sphere>("Sphere");
		shoot.sphere = ball.gameObject;
		GameObject windowPause = new GameObject("window_pause"), soundBtn = new GameObject("sound button"), windowHelp = new GameObject("window_help"),
			warningMainmenu = new GameObject("window_warning_mainmenu"), warningReplay = new GameObject("window_warning_replay");
		windowPause.SetActive(false);
		windowHelp.SetActive(false);
		warningMainmenu.SetActive(false);
		warningReplay.SetActive(false);
		Texture2D normal = new Texture2D { name = "normal" }, pressed = new Texture2D { name = "pressed" };
		// The casts give Mainmenu, Replay, Resume, Helps and Pause at indices 0 to 4; each button
		// gets its own 80 by 40 strip starting at x = i * 100, so the touch at (240, 20) lands
		// only in index 2's strip, 200 to 280, which is Resume.
		Pause[] pause = new Pause[5];
		for (int i = 0; i < 5; i++)
		{
			pause[i] = Sound<Pause>(((Pause.Pause_status)i).ToString());
			pause[i].Pause_statusType = (Pause.Pause_status)i;
			pause[i].level_guitexture = pause[i].gameObject.AddComponent<GUITexture>();
			pause[i].level_guitexture.pixelInset = new Rect(i * 100, 0, 80, 40);
			pause[i].level_tex2d = new[] { normal, pressed };
			pause[i].click_Pause_statusSound = new AudioClip { name = "click" };
			pause[i].window_pause = windowPause;
			pause[i].SoundBtn = soundBtn;
			pause[i].window_help = windowHelp;
			pause[i].window_warning_mainmenu = warningMainmenu;
			pause[i].window_warning_replay = warningReplay;
		}
		// Every button's pauseBtn is the Pause button's own object, so pausing hides it and
		// resuming shows it again.
		foreach (Pause button in pause)
			button.pauseBtn = pause[4].gameObject;
		// No and Yes__mainmenu share the main menu warning window; Yes__replay gets the replay
		// warning window.
		Warning Confirm(Warning.warnignbtn type, GameObject window)
		{
			Warning warning = Sound<Warning>(type.ToString());
			warning.warnignbtnType = type;
			warning.level_guitexture = warning.gameObject.AddComponent<GUITexture>();
			warning.level_tex2d = new[] { normal, pressed };
			warning.click_BtnssSound = new AudioClip { name = "click" };
			warning.window_pause = windowPause;
			warning.window_warning = window;
			return warning;
		}
		Warning no = Confirm(Warning.warnignbtn.No, warningMainmenu);
		Confirm(Warning.warnignbtn.Yes__mainmenu, warningMainmenu);
		Warning yesReplay = Confirm(Warning.warnignbtn.Yes__replay, warningReplay);
		// With a null button, Step prints the current state without clicking anything.
		void Step(string what, Component button)
		{
			if (button != null)
				Click(button);
			Print(what, "time scale " + Time.timeScale + ", pause button " + pause[4].gameObject.active + ", sound button " + soundBtn.active + ", pause window " + windowPause.active
				+ ", help " + windowHelp.active + ", main menu warning " + warningMainmenu.active + ", replay warning " + warningReplay.active);
		}

		Engine.Frame(0.1f);
		Print("bar", bar.player_name.text + " (" + bar.player_flag.sprite.name + ") v " + bar.opponent_name.text + " (" + bar.opponent_flag.sprite.name + ")");
		Print("Player and Oponenet shown while loading", loading.Player.active + ", " + loading.Oponenet.active);
		Print("stage music playing at start", stage.GetComponent<AudioSource>().isPlaying);
		Engine.Frame(6f);
		Print("stage music playing 6 s later", stage.GetComponent<AudioSource>().isPlaying);
		// Press and release each take a frame, because Shoot_Script passes its state to the ball
		// in its Update.
		shoot.OnClickShoot();
		Engine.Frame(0.1f);
		Print("ball when shoot is pressed", ball.pressiPhoneShootButton + ", ended " + ball.pressiPhoneShootButtonEnded);
		shoot.OnLeaveShoot();
		Engine.Frame(0.1f);
		Print("ball when shoot is released", ball.pressiPhoneShootButton + ", ended " + ball.pressiPhoneShootButtonEnded);

		Step("Pause", pause[4]);
		Step("Helps", pause[3]);
		Step("Mainmenu", pause[0]);
		Step("No", no);
		Application.platform = RuntimePlatform.Android;
		// A touch that begins inside Resume only shows the pressed image; the button acts when a
		// touch ends inside it in a later frame, and each frame clears the touches.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(240, 20) } };
		Engine.Frame(0.1f);
		Print("Resume touched on Android, its image", pause[2].level_guitexture.texture.name);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(240, 20) } };
		Engine.Frame(0.1f);
		Step("touch ends on Resume", null);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Step("Pause", pause[4]);
		Step("Replay", pause[1]);
		// Nonzero values, so the printout shows Yes__replay resetting them to 0 and loading "Play
		// match" again.
		InGameState_Script.score_local = 2;
		InGameState_Script.timer = 61f;
		Click(yesReplay);
		Print("Yes__replay: scene loaded", Application.loadedLevelName + ", time scale " + Time.timeScale + ", score " + InGameState_Script.score_local + ", timer " + InGameState_Script.timer);
	}
}
