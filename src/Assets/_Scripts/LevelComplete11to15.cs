/*
 * Ends a level when an object tagged "car" enters this trigger. It unlocks the next level among
 * Level11 to Level15 in PlayerPrefs, then after three seconds shows the mission-complete screen
 * and pauses the game. Two public methods load the menu or the episode selection scene
 * asynchronously.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelComplete11to15 : MonoBehaviour {


   public GameObject MissionCompleteScreen;



    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "car")
        {
            // Only the first key still at 0 is unlocked, and GetInt returns 0 for a missing key.
            // For example, with Level11 and Level12 at 1, Level13 is set. If all five are already
            // 1, none changes but the screen still appears.
            if (PlayerPrefs.GetInt("Level11") == 0)
            {
                PlayerPrefs.SetInt("Level11", 1);
            }
            else if (PlayerPrefs.GetInt("Level12") == 0)
            {
                PlayerPrefs.SetInt("Level12", 1);
            }
            else if (PlayerPrefs.GetInt("Level13") == 0)
            {
                PlayerPrefs.SetInt("Level13", 1);
            }
            else if (PlayerPrefs.GetInt("Level14") == 0)
            {
                PlayerPrefs.SetInt("Level14", 1);
            }
            else if (PlayerPrefs.GetInt("Level15") == 0)
            {
                PlayerPrefs.SetInt("Level15", 1);
            }
            StartCoroutine(WaitForIt(3.0f));
        }
    }

    IEnumerator WaitForIt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        MissionCompleteScreen.SetActive(true);
        _Pause();
    }
    public void MenuScene()
    {

        StartCoroutine("Home");
    }

    public void LevelSelect()
    {
        StartCoroutine("LevelSelection");
    }

    IEnumerator Home()
    {
        yield return SceneManager.LoadSceneAsync("Menu");
    }

    IEnumerator LevelSelection()
    {
        yield return SceneManager.LoadSceneAsync("EpisodeSelection");
    }
    public void _Pause()
    {
        Time.timeScale = 0.0f;
        PlayerPrefs.SetInt("pausemenu", 1);
    }
}
