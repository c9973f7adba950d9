using UnityEngine;

public class Newtournament : MonoBehaviour 
{
    public  GameObject tournament_btns;
	// Use this for initialization
	void Start () 
    {
		// A missing "team_selected" key reads as 0, so the buttons stay hidden until a team has
		// been chosen.
		if(PlayerPrefs.GetInt("team_selected")==1)
        {
            tournament_btns.SetActive(true);
        }
        else
        {
            tournament_btns.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
		
	}
}
