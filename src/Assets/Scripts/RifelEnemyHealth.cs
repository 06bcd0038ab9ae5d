/*
 * Drops health by 25 on each collision with a sidefense-tagged object and scales a health bar
 * image to match.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RifelEnemyHealth : MonoBehaviour
{
	public int RifelEnemy;
    private int health;
    public Image crrentHealthbar;

    private float maxHitpoint = 100f;

	// Use this for initialization
	void Start () {

		RifelEnemy = 100;
	}
	
	// Update is called once per frame
	void Update () { 
      
	}

	void OnCollisionEnter(Collision collision){
        if (collision.gameObject.tag == "sidefense")
        {
            RifelEnemy-=25;
			// From 100, the fourth hit lands exactly on 0 and calls Gameover; further hits go
			// below 0 without calling it again.
			if (RifelEnemy==0){

			Gameover();

			}

            UpdateHealthbar(); 

		} 

	}


	void Gameover(){
		StartCoroutine(WaitForIt(1));

	}

	IEnumerator WaitForIt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
	}

	void UpdateHealthbar()
    {
        // RifelEnemy is an int but maxHitpoint is a float, so this is float division and 75 health
        // gives 0.75.
        float ratio = RifelEnemy / maxHitpoint;
        crrentHealthbar.rectTransform.localScale = new Vector3(ratio, 1, 1);

    }
}
