using UnityEngine;

public class deactivatte1 : MonoBehaviour 
{
	public GameObject gameobject;
	// Use this for initialization
	void Start ()
	{
		
	}
	public void OnMouseUp()
	{
		// Hides the panel without notifying any other object.
		gameobject.SetActive(false);	
	}
	// Update is called once per frame
	void Update () 
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyUp (KeyCode.Escape))
			{
				gameobject.SetActive(false);	
			}
		}
	}
}
