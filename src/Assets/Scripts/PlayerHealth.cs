/*
 * Tracks player health from hits by colliders tagged "emebullet" and scales a health bar to match.
 * When health reaches 0, it shows the game-over screen and pauses the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerHealth : MonoBehaviour {
    public GameObject wayPointDisable;
	public float Playerhealth;
    private int health; 
    public Image crrentHealthbar;

     
    private float maxHitpoint=100f;

    public GameObject Carsoff;

    bool GameOver;
    public GameObject GameOverScreen;

	void Start () {
        _Continue();
	}

	// Update is called once per frame
	void Update () {
        if (Playerhealth<=50){
 
        }
        if (Playerhealth<=15){
 
        }
        // The GameOver flag makes sure the 1.5-second Invoke is scheduled only once. Starting from
        // 100 and losing 0.9 per hit, about 112 hits bring health to 0 or below.
        if (!GameOver && Playerhealth <= 0)
        {
            GameOver = true;
            Invoke("Gameover", 1.5f);
        }
    }

	void OnTriggerEnter(Collider col){
		if (col.tag == "emebullet"){
			Playerhealth-=.9f;
			 UpdateHealthbar();

		}
	}

	void Gameover(){
		 StartCoroutine(WaitForIt(0));

	}
	IEnumerator WaitForIt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

         wayPointDisable.SetActive(false);

		GameOverScreen.SetActive(true);
        Carsoff.SetActive(false);
		_Pause();
    }

	 void UpdateHealthbar()
    {
        // A health of 45 gives a ratio of 0.45, shrinking the bar to 45% of its width.
        float ratio = Playerhealth / maxHitpoint;
        crrentHealthbar.rectTransform.localScale = new Vector3(ratio, 1, 1);
    
    }

    public void _Pause()
    {
        Time.timeScale = 0;

        PlayerPrefs.SetInt("pausemenu", 1);

    }


    public void _Continue()
    {
        Time.timeScale = 1;

        PlayerPrefs.SetInt("pausemenu", 0);

    }





}
