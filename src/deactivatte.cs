using UnityEngine;

public class deactivatte : MonoBehaviour 
{
	public GameObject gameobject;
	// Use this for initialization
	void Start () 
	{
		
	}
	public void OnMouseUp()
	{
		// An object named "play" must exist in the scene, or Find returns null and this line
		// throws before the panel is hidden.
		GameObject.Find("play").SendMessage("reset");
		gameobject.SetActive(false);	
	}
	// Update is called once per frame
	void Update () 
	{
		// The Escape key code is how the Android back button arrives.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyUp (KeyCode.Escape))
			{
				GameObject.Find("play").SendMessage("reset");
				gameobject.SetActive(false);	
			}
		}
	}
}
