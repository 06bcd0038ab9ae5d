/*
 * Keeps the screen awake, loads the Menu scene through a coroutine, and shows the banner from
 * AdmobAddsCalling.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		StartCoroutine("Load_Menu");
		AdmobAddsCalling.bannerView.Show();

	}
	
IEnumerator Load_Menu(){

		SceneManager.LoadScene("Menu");
yield return null;

	
	}



}
