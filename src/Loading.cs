/*
 * Deactivates the assigned Player and Oponenet objects once, when this component starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour 
{
    public GameObject Player;
    public GameObject Oponenet;


    // Use this for initialization
    void Start () 
    {
        Player.SetActive(false);
        Oponenet.SetActive(false);
    }
	
}
