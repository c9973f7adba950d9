/*
 * Runs one arrow button of a two-sided flag picker for the player's and opponent's teams, and
 * BtnType picks the side and direction a click moves. The two chosen indices are static, so every
 * FlagSelector instance shares them and each side skips the other's flag. A click goes through
 * OnMouseUp to action_up, which steps the index, saves it to PlayerPrefs, sends resetflage to the
 * "flag" object and starts an out animation. Update then waits for that animation to end, swaps
 * the texture, plays the in animation and puts the side back to Default, which lets clicks through
 * again.
 */
using UnityEngine;

public class FlagSelector : MonoBehaviour
{
	public click_statess BtnType = click_statess.p_up;
	public GUITexture pup_guitexture, pdown_guitexture, playerflages_guitexture, oppontflages_guitexture;
	/// <summary>
	/// Shared by all instances. Each step leaves the moved index between 0 and 9 and unequal to the
	/// other side's index, so flages_texture2d needs at least ten textures.
	/// </summary>
	public static int  p_flage_no, op_flage_no;
	public Texture2D[] flages_texture2d;
	public AudioClip click_BtnSound, swipeSound;
    public GameObject loading, gameobject;
	/// <summary>
	/// Default accepts clicks, up and up_d wait for the out animation, and down and down_d wait for
	/// the in animation; the _d states belong to the downward clips.
	/// </summary>
	public click_statess_player state_player = click_statess_player.Default;
	public click_statess_oppont state_oppont = click_statess_oppont.Default;

	/// <summary>
	/// Plays only when the saved sound setting is exactly 1, and it runs on mouse enter.
	/// </summary>
	public void btn_sound()
	{
		if(PlayerPrefs.GetInt("sound") == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(click_BtnSound);
		}
	}
	/// <summary>
	/// Only the p_up instance plays the swipe, so it sounds once however many selectors start
	/// together.
	/// </summary>
	public void swipe_sound()
	{
		if(BtnType == click_statess.p_up)
		{
			if(PlayerPrefs.GetInt("sound") == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(swipeSound);
			}
		}
	}
	public void Start()
	{
		swipe_sound();
		p_flage_no = 0;
		// Restores the saved choices, and a missing key reads as 0.
		p_flage_no = PlayerPrefs.GetInt("playerteam");
		op_flage_no = PlayerPrefs.GetInt("oppentsteam");
		playerflages_guitexture.texture = flages_texture2d[p_flage_no];
		oppontflages_guitexture.texture = flages_texture2d[op_flage_no];
	}
	public void Update()
	{
		switch(state_player)
		{
			case click_statess_player.Default:
			break;
			
			// The texture changes only after the out clip finishes, so the new flag shows up with
			// the in animation.
			case click_statess_player.up:
			{
				if(!GameObject.Find("selectionmenu/player").GetComponent<Animation>().IsPlaying("player_out"))
				{
					playerflages_guitexture.texture = flages_texture2d[p_flage_no];
					GameObject.Find("selectionmenu/player").GetComponent<Animation>().Play("player_in");
					state_player = click_statess_player.down;
				}
			}
			break;
			
			// Going back to Default is what lets action_up accept this side's next click.
			case click_statess_player.down:
			{
				if(!GameObject.Find("selectionmenu/player").GetComponent<Animation>().IsPlaying("player_in"))
				{
					state_player = click_statess_player.Default;
				}
			}
			break;
		
			case click_statess_player.up_d:
			{
				if(!GameObject.Find("selectionmenu/player").GetComponent<Animation>().IsPlaying("player_outdown"))
				{
					playerflages_guitexture.texture = flages_texture2d[p_flage_no];
					GameObject.Find("selectionmenu/player").GetComponent<Animation>().Play("player_indown");
					state_player = click_statess_player.down_d;
				}
			}
			break;
			
			case click_statess_player.down_d:
			{
				if(!GameObject.Find("selectionmenu/player").GetComponent<Animation>().IsPlaying("player_indown"))
				{
					state_player = click_statess_player.Default;
				}
			}
			break;
		}
		
		// Mirrors the player machine with the opponent's clips, so both sides can animate at the
		// same time.
		switch(state_oppont)
		{
			case click_statess_oppont.Default:
			break;
			
			case click_statess_oppont.up:
			{
				if(!GameObject.Find("selectionmenu/opponent").GetComponent<Animation>().IsPlaying("opponent_out"))
				{
					oppontflages_guitexture.texture = flages_texture2d[op_flage_no];
					GameObject.Find("selectionmenu/opponent").GetComponent<Animation>().Play("opponent_in");
					state_oppont = click_statess_oppont.down;
				}
			}
			break;
			
			case click_statess_oppont.down:
			{
				if(!GameObject.Find("selectionmenu/opponent").GetComponent<Animation>().IsPlaying("opponent_in"))
				{
					state_oppont = click_statess_oppont.Default;
				}
			}
			break;
			
			case click_statess_oppont.up_d:
			{
				if(!GameObject.Find("selectionmenu/opponent").GetComponent<Animation>().IsPlaying("opponent_outdown"))
				{
					oppontflages_guitexture.texture = flages_texture2d[op_flage_no];
					GameObject.Find("selectionmenu/opponent").GetComponent<Animation>().Play("opponent_indown");
					state_oppont = click_statess_oppont.down_d;
				}
			}
			break;
			
			case click_statess_oppont.down_d:
			{
				if(!GameObject.Find("selectionmenu/opponent").GetComponent<Animation>().IsPlaying("opponent_indown"))
				{
					state_oppont = click_statess_oppont.Default;
				}
			}
			break;
		}
	}
	public void OnMouseEnter()
	{
		 btn_sound();
	}
	public void OnMouseExit()
    {
    }
	public void OnMouseUp()
    {
        action_up();
    }
	/// <summary>
	/// A click made while its own side is animating does nothing, and the other side's state is
	/// never checked.
	/// </summary>
	public void action_up()
	{
		switch(BtnType)
		{
			case click_statess.p_up:
			{
				Debug.Log("up");
				if(state_player == click_statess_player.Default)
				{
					// Steps past the opponent's flag. For example, p=3 and op=4 gives 5, p=9 and
					// op=0 wraps to 1, and p=8 and op=9 wraps to 0.
					if(op_flage_no != p_flage_no + 1)
					{
						if(p_flage_no < 9)
						{
						   p_flage_no++;
						}
						else
						{
							if(op_flage_no ==  0)
							{
								p_flage_no = 1;
							}
							else
							{
								p_flage_no = 0;
							}
						}
					}
					else
					{
						if(p_flage_no < 8)
						{
						   p_flage_no += 2;
						}
						else
						{
							if(op_flage_no ==  0)
							{
								p_flage_no = 1;
							}
							else
							{
								p_flage_no = 0;
							}
						}
					}
					
					state_player = click_statess_player.up;
					// Saved at once, while the shown texture changes later in Update.
					PlayerPrefs.SetInt("playerteam",p_flage_no);
					GameObject.Find("flag").SendMessage("resetflage");
					GameObject.Find("selectionmenu/player").GetComponent<Animation>().Play("player_out");
					Debug.Log(" = " + p_flage_no);
				}
			}
			break;
			
			case click_statess.p_down:
			{
				if(state_player == click_statess_player.Default)
				{
					// Downward mirror of p_up. For example, p=5 and op=4 gives 3, p=0 and op=9
					// wraps to 8, and p=1 and op=0 wraps to 9.
					if(op_flage_no != p_flage_no - 1)
					{
						if(p_flage_no > 0)
						{
						   p_flage_no--;
						}
						else
						{
							if(op_flage_no ==  9)
							{
								p_flage_no = 8;
							}
							else
							{
								p_flage_no = 9;
							}
						}
					}
					else
					{
						if(p_flage_no > 1)
						{
						   p_flage_no -= 2;
						}
						else
						{
							if(op_flage_no ==  9)
							{
								p_flage_no = 8;
							}
							else
							{
								p_flage_no = 9;
							}
						}
					}
					state_player = click_statess_player.up_d;
					PlayerPrefs.SetInt("playerteam",p_flage_no);
					GameObject.Find("flag").SendMessage("resetflage");
					GameObject.Find("selectionmenu/player").GetComponent<Animation>().Play("player_outdown");
					Debug.Log(" = " +  p_flage_no);
				}
			}
			break;
			
			case click_statess.op_up:
			{
				Debug.Log("up");
				if(state_oppont == click_statess_oppont.Default)
				{
					// Same stepping as p_up with the roles swapped, so it skips the player's
					// index; op=9 and p=0 wraps to 1.
					if(p_flage_no != op_flage_no + 1)
					{
						if(op_flage_no < 9)
						{
						   op_flage_no++;
						}
						else
						{
							if(p_flage_no == 0)
							{
								op_flage_no = 1;
							}
							else
							{
								op_flage_no = 0;
							}
						}
					}
					else
					{
						if(op_flage_no < 8)
						{
						   op_flage_no += 2;
						}
						else
						{
							if(p_flage_no == 0)
							{
								op_flage_no = 1;
							}
							else
							{
								op_flage_no = 0;
							}
						}
					}
					
					state_oppont = click_statess_oppont.up;
					PlayerPrefs.SetInt("oppentsteam",op_flage_no);
					GameObject.Find("flag").SendMessage("resetflage");
					GameObject.Find("selectionmenu/opponent").GetComponent<Animation>().Play("opponent_out");
				}
			}
			break;
			
			case click_statess.op_down:
			{
				if(state_oppont == click_statess_oppont.Default)
				{
					// Downward mirror for the opponent; op=1 and p=0 wraps to 9.
					if(p_flage_no != op_flage_no - 1)
					{
						if(op_flage_no > 0)
						{
						   op_flage_no--;
						}
						else
						{
							if(p_flage_no ==  9)
							{
								op_flage_no = 8;
							}
							else
							{
								op_flage_no = 9;
							}
						}
					}
					else
					{
						if(op_flage_no > 1)
						{
						   op_flage_no -= 2;
						}
						else
						{
							if(p_flage_no ==  9)
							{
								op_flage_no = 8;
							}
							else
							{
								op_flage_no = 9;
							}
						}
					}
					state_oppont = click_statess_oppont.up_d;
					PlayerPrefs.SetInt("oppentsteam",op_flage_no);
					GameObject.Find("flag").SendMessage("resetflage");
					GameObject.Find("selectionmenu/opponent").GetComponent<Animation>().Play("opponent_outdown");
				}
			}
			break;
		}
	}
	/// <summary>
	/// True only on iPhone or Android players.
	/// </summary>
	public bool IsMobile()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
     }
}
