/*
 * Shows the player's and opponent's flags, and optionally team names, from team indexes saved in
 * PlayerPrefs when the scene starts. Start reads the player's index, then picks the opponent's by
 * match type, asking tournamentoponent during tournaments.
 */
using UnityEngine;

public class Flagechange : MonoBehaviour {

	public string[] taemm_name;
    public bool is_use_for_bar;
    public UnityEngine.UI.Text player_name;
    public UnityEngine.UI.Text opponent_name;
	public enum teams
	{
		Player,
		oponents
	}

	public teams teamtype;

	public UnityEngine.Sprite[] flags;
    int no;
	public UnityEngine.UI.Image player_flag;
    public UnityEngine.UI.Image opponent_flag;
	void Start () 
	{
		AdsManager.HideBannerAd();
		
		// The same index selects from flags and taemm_name, so both arrays must be ordered alike
		// and long enough for every stored index.
		no = PlayerPrefs.GetInt("playerteam");

		player_flag.sprite = flags[no];
		if (is_use_for_bar)
            player_name.text = "" + taemm_name[no];
		int type = PlayerPrefs.GetInt("is_tounament_match");
		// Type 0 reads a stored opponent and type 2 asks the tournament stage; any other value
		// leaves no at the player's own index.
		switch(type)
		{
		case 0:
			no= PlayerPrefs.GetInt("oppentsteam");
			break;
		case 2:
			no = tournamentoponent();
			break;
		}

		opponent_flag.sprite = flags[no] ; 

        if (is_use_for_bar)
            opponent_name.text = "" + taemm_name[no];
	}

	void Update () 
	{
	}


	int tournamentoponent()
	{
		int opponent_no = 0;
		int status = PlayerPrefs.GetInt("status_tounament");
		Debug.Log("stat = "+status);
		// Statuses 1 to 4 map to group 1, group 2, semifinal and final; any other status returns
		// 0.
		switch(status)
		{
		case 1:
			opponent_no  = PlayerPrefs.GetInt("oponent__group1");
			break;
		case 2:
			opponent_no  = PlayerPrefs.GetInt("oponent__group2");
			break;
		case 3:
			opponent_no  = PlayerPrefs.GetInt("oponent__semifinal");
			break;
		case 4:
			opponent_no  = PlayerPrefs.GetInt("oponent__final");
			break;
		}
		Debug.Log("oppenet = "+opponent_no);
		return opponent_no;
	}
}
