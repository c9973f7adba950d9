/*
 * Plays or stops the attached AudioSource based on the "Music" PlayerPrefs integer: 1 plays,
 * anything else stops. Start silences the source, then music_on applies the setting, after 5.85
 * seconds unless is_stage_1_sound is true; musiccc_on applies it at once.
 */
using System;

[Serializable]
public class MusicController2 : UnityEngine.MonoBehaviour
{
    public bool is_stage_1_sound;

    public MusicController2()
    {
        is_stage_1_sound = true;
    }

    public virtual void Start()
    {
        // Silencing first keeps the source quiet until the preference has been read.
        GetComponent<UnityEngine.AudioSource>().Stop();
        StartCoroutine(music_on());
    }

    public virtual System.Collections.IEnumerator music_on()
    {
        if (is_stage_1_sound)
        {
            if (UnityEngine.PlayerPrefs.GetInt("Music") == 1)
                GetComponent<UnityEngine.AudioSource>().Play();
            else
                GetComponent<UnityEngine.AudioSource>().Stop();
        }
        else
        {
            // The preference is read after the wait, so a change made during it takes effect.
            yield return new UnityEngine.WaitForSeconds(5.85f);
            if (UnityEngine.PlayerPrefs.GetInt("Music") == 1)
                GetComponent<UnityEngine.AudioSource>().Play();
            else
                GetComponent<UnityEngine.AudioSource>().Stop();
        }
    }

    public virtual void musiccc_on()
    {
        if (is_stage_1_sound)
        {
            if (UnityEngine.PlayerPrefs.GetInt("Music") == 1)
                GetComponent<UnityEngine.AudioSource>().Play();
            else
                GetComponent<UnityEngine.AudioSource>().Stop();
        }
        else
        {
            if (UnityEngine.PlayerPrefs.GetInt("Music") == 1)
                GetComponent<UnityEngine.AudioSource>().Play();
            else
                GetComponent<UnityEngine.AudioSource>().Stop();
        }
    }

    public virtual void music_off()
    {
        // Only exactly 0 stops playback; other values leave the source as it is.
        if (UnityEngine.PlayerPrefs.GetInt("Music") == 0)
            GetComponent<UnityEngine.AudioSource>().Stop();
    }

    public virtual void Main()
    {
    }
}
