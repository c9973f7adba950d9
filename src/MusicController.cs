/*
 * Plays or stops this object's AudioSource according to the saved Music setting, and first sets
 * sound and music on when no sound key exists.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.HasKey("sound") == false)
        {
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.SetInt("Music", 1);
        }
        GetComponent<AudioSource>().Stop();
        music_on();
    }

    public void music_on()
    {
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            GetComponent<AudioSource>().Play();
        }
        else
        {
            GetComponent<AudioSource>().Stop();
        }
    }
    /// <summary>
    /// Stops only when Music is already saved as 0, and never changes the setting itself.
    /// </summary>
    public void music_off()
    {
        if (PlayerPrefs.GetInt("Music") ==  0)
        {
            GetComponent<AudioSource>().Stop();
        }
    }

}
