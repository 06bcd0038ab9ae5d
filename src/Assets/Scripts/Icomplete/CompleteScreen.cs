/*
 * Handles the three buttons of the completion screen. Each one calls beginfade(1) on the fadeing
 * component of the object named Fade, then starts a coroutine that waits 3 seconds and loads the
 * current scene again, the "Menu" scene or the "EpisodeSelection" scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CompleteScreen : MonoBehaviour {
	 
	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
		
	}

	public void _Restart(){

    GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);


        StartCoroutine(LoadingRestart(3));

    }
    /// <summary>
    /// WaitForSeconds runs on scaled time, so the scene only loads while Time.timeScale is above
    /// zero.
    /// </summary>
    IEnumerator LoadingRestart(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void Menu(){

		GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);

        StartCoroutine(LoadingMenu(3));

    }

    IEnumerator LoadingMenu(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("Menu");

    }

    public void SelectLevel()
    {

        GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);

        StartCoroutine(LoadingSelectLevel(3));

    }

    IEnumerator LoadingSelectLevel(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("EpisodeSelection");

    }


}
