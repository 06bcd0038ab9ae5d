/*
 * Handles the pause screen buttons. Resume hides the screen and resets the time scale and the
 * "pausemenu" flag, while restart and level select call beginfade(1) and load a scene after 3
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseScreen : MonoBehaviour
{
    public GameObject _Pause_Screen;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void _Continue()
    {
        Time.timeScale = 1;

        PlayerPrefs.SetInt("pausemenu", 0);

        _Pause_Screen.SetActive(false);

    }

    public void _Restart()
    {
        // Time.timeScale must be set to 1 first, because the scaled WaitForSeconds in the
        // coroutine never ends while the game is paused at 0.
        Time.timeScale = 1;
        GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);


        StartCoroutine(LoadingRestart(3));

    }
    IEnumerator LoadingRestart(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Reloads the current level by its build index.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void SelectLevel()
    {
        Time.timeScale = 1;
        GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);

        StartCoroutine(LoadingSelectLevel(3));

    }

    IEnumerator LoadingSelectLevel(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("EpisodeSelection");

    }


}
