/*
 * Handles menu navigation: each public method is a button handler that starts a coroutine, which
 * waits and then loads a named scene. Play, Back and SelectSoilder first call beginfade(1) on the
 * Fade object and wait 3 seconds, while the settings buttons wait 0 seconds. Start resets the time
 * scale and the "pausemenu" preference, so the menu runs normally even when it is reached from a
 * paused game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MainMenu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        _Continue();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Setting_Button()
    {

        StartCoroutine(SettingButton(0));
    }


    IEnumerator SettingButton(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("SoundSetting");

    }

    /// <summary>
    /// The parameterless overload is the button handler; the float overload with the same name is
    /// the coroutine it starts.
    /// </summary>
    public void BackfromSetting()
    {

        StartCoroutine(BackfromSetting(0));
    }


    IEnumerator BackfromSetting(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("Menu");

    }


    public void Play()
    {

        GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);
        StartCoroutine(play(3));

    }

    public void Back()
    {

        GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);
        StartCoroutine(Back(3));

    }
    IEnumerator Back(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        
        SceneManager.LoadScene("Menu");
    }


    IEnumerator play(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
		// Yields on the async load operation, so the coroutine resumes only after the scene has
		// loaded.
		yield return SceneManager.LoadSceneAsync("EpisodeSelection");
    }

    public void Game_Quit()
    {
        Application.Quit();
    }

    public void More_Games_Button()
    {
        Application.OpenURL("http://games.example/");
    }


    public void SelectSoilder()
    {
        GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);
        StartCoroutine(WaitSelectSoilder(3));

    }


    IEnumerator WaitSelectSoilder(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        SceneManager.LoadScene("PlayerSelection");
    }



    public void _Continue()
    {
        Time.timeScale = 1;

        PlayerPrefs.SetInt("pausemenu", 0);

    }


}
