/*
 * Drives one button of a warning window: replay the match, go to the main menu, or go back to the
 * pause window. Touch input is handled in Update and mouse input through OnMouse callbacks on
 * non-mobile platforms, and both end in action_up.
 */
using UnityEngine;

public class Warning : MonoBehaviour {

	public enum warnignbtn
	{
		Yes__replay,
		Yes__mainmenu,
		No
	}
	
	public warnignbtn warnignbtnType;
	
	public UnityEngine.GUITexture level_guitexture;
	public Texture2D[] level_tex2d = new Texture2D[2];
	public int r;
	public AudioClip click_BtnssSound;
	public static bool is_rate_window_show = false;
	public GameObject window_pause;
    public GameObject window_warning;
	Touch touch;
	public static  int offset =0;
	void Start () {
	}

	void Update () {
        // Random.Range with ints excludes the upper bound, so r is 7 or 8, rerolled every frame.
        r = Random.Range(7, 9);
		if (Input.touchCount > 0)
		{
			foreach(Touch t in Input.touches)
			{


				if(t.phase == TouchPhase.Began)	
				{
					if(level_guitexture.HitTest(t.position))
					{
						level_guitexture.texture = level_tex2d[1];//down
						
					}
				}
				// Lifting a finger anywhere restores the normal texture, but only a release over
				// the button triggers its action.
				if (t.phase == TouchPhase.Ended)
				{
					if(level_guitexture.HitTest(t.position))
					{
						action_up();		
						
					}
					
					level_guitexture.texture = level_tex2d[0];
					
					
				}
			}
			
			
		}
	}

	void btn_sound()
	{
		if(PlayerPrefs.GetInt("sound") == 1)
		{
		GetComponent<AudioSource>().PlayOneShot(click_BtnssSound);
		}

	}
	void OnMouseEnter()	
	{
		// The click sound plays on hover on every platform; only the texture swap is limited to
		// non-mobile.
		btn_sound();
		if(!IsMobile())
		{
		level_guitexture.texture = level_tex2d[1];//down
		}
		
	}
	void OnMouseExit()
	{
		
		
		if(!IsMobile()){
			
			level_guitexture.texture = level_tex2d[0];
		}
		
	}
	void OnMouseUp()
	{
		if(!IsMobile())	
		{action_up();}
	}
	
	void action_up()
	{
		switch(warnignbtnType)
		{
		case warnignbtn.Yes__replay:
            {
                // Clearing these static scores, the timer and the half flags before loading keeps
                // the previous match's state out of the new one.
                InGameState_Script.score_local = 0; InGameState_Script.score_visiting = 0; InGameState_Script.timer = 0f;
                InGameState_Script.firsthalfcomplete = false;                InGameState_Script.secondhalfcomplete = false;
                Application.LoadLevel("Play match");
                // Time.timeScale carries over across scene loads, so it is set back to 1 here.
                Time.timeScale = 1f;
                break;
            }
		case warnignbtn.No:
			window_pause.SetActive(true);
            window_warning.SetActive(false);
			break;
		case warnignbtn.Yes__mainmenu:
        	InGameState_Script.score_local = 0; InGameState_Script.score_visiting = 0; InGameState_Script.timer = 0f;
        
        	InGameState_Script.firsthalfcomplete = false;
        	InGameState_Script.secondhalfcomplete = false;
			Application.LoadLevel(0);
            Time.timeScale = 1f;
			break;
		}

	}

    bool IsMobile()
    {return (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android);}
}
