/*
 * Drives one on-screen GUITexture button: it swaps idle and highlighted textures and, on release,
 * runs the action picked by Pause_statusType. Touches polled in Update handle mobile, and mouse
 * callbacks handle other platforms, with IsMobile keeping the two paths apart.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
	public enum Pause_status{Mainmenu,Replay,Resume,Helps,Pause,Sound};
	public Pause_status Pause_statusType;
	public GUITexture level_guitexture;
	public Texture2D[] level_tex2d = new Texture2D[2];
	public AudioClip click_Pause_statusSound;
	public GameObject window_pause,pauseBtn,SoundBtn,window_help,
	window_warning_mainmenu,window_warning_replay;
	/// <summary>
	/// Only selector is initialised, so normal is 0: level_tex2d[0] is the idle image and
	/// level_tex2d[1] the highlighted one.
	/// </summary>
	int r,normal,selector = 1;
	public static int offset;
	Touch touch;
	
	void Start ()
	{
		
	}
	void Update ()
	{
		r = Random.Range (4, 6);
		if (Input.touchCount > 0) {
			foreach(Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began) {
					if (level_guitexture.HitTest (touch.position)) {
						level_guitexture.texture = level_tex2d [selector];
					}
				}
				// A touch ending over the button fires the action and an ad; a touch ending
				// anywhere resets the texture, so a drag off the button cancels it.
				if (touch.phase == TouchPhase.Ended) {
					if (level_guitexture.HitTest (touch.position)) {
						action_up ();
						AdsManager.ShowAd();
					}
					level_guitexture.texture = level_tex2d [normal];
				}
			}
		}
	}
	void btn_sound ()
	{
		// GetInt returns 0 for a missing key, so the click stays silent until "sound" is stored as
		// 1.
		if (PlayerPrefs.GetInt("sound") == 1) {
			GetComponent<AudioSource>().PlayOneShot (click_Pause_statusSound);
		}
	}
	void OnMouseEnter ()
	{
		if (!IsMobile ()) {
			btn_sound ();
			level_guitexture.texture = level_tex2d [selector];
		}
	}
	void OnMouseExit ()
	{
		if (!IsMobile ()) {
			level_guitexture.texture = level_tex2d [normal];
		}
	}
	void OnMouseUp ()
	{
		if (!IsMobile ()) {
			action_up ();
		}
	}
	void action_up ()
	{
		level_guitexture.texture = level_tex2d [normal];
		switch (Pause_statusType) {
		case Pause_status.Mainmenu:
			window_warning_mainmenu.active = true;
			window_pause.active = false;
			break;
		case Pause_status.Resume:
			Time.timeScale = 1;
			SoundBtn.SetActive (true);
			pauseBtn.SetActive (true);
			window_pause.active = false;
			AdsManager.HideBannerAd();
			break;
		case Pause_status.Replay:
			window_warning_replay.active = true;
			window_pause.active = false;
			break;
		// Setting timeScale to 0 freezes time-scaled gameplay until Resume restores it to 1.
		case Pause_status.Pause:
			Time.timeScale = 0;
			SoundBtn.SetActive (false);
			pauseBtn.SetActive (false);
			window_pause.active = true;
			AdsManager.ShowBannerAd();
			break;
		// Help opens on top of the pause window without closing it.
		case Pause_status.Helps:
			window_help.active = true;
			break;
		}
	}
	
	bool IsMobile ()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
	}
}
