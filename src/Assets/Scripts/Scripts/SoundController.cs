/*
 * Switches global audio on or off, saves the choice under the vol key, and shows child 0 when on
 * and child 1 when off.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // An unset key reads as 0, so sound starts on by default.
        if (PlayerPrefs.GetInt("vol") == 0)
        {
            AudioListener.volume = 1;
            transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            AudioListener.volume = 0;
            transform.GetChild(1).gameObject.SetActive(true);
        }

    }
    public void OnButton()
    {

        // 0 means on, matching the check in Start.
        PlayerPrefs.SetInt("vol", 0);
        AudioListener.volume = 1;
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(false);
    }
    public void OffButton()
    {
        PlayerPrefs.SetInt("vol", 1);
        AudioListener.volume = 0;
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);
    }

}
