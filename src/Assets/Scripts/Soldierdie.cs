/*
 * Controls a rifle enemy. It moves toward a target each frame, and when it touches an object
 * tagged "Target" it plays its firing animation and shows its gun. It dies after four "Bullet"
 * collisions of 25 damage each, hides itself 3 seconds later, and adds 1 kill and 22 score to the
 * static KillCount totals.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Soldierdie : MonoBehaviour
{

    bool checksoilderdie;
    public int RifelEnemy;
    private int health;
    public GameObject healthDisapper;
    public Image crrentHealthbar;

    public GameObject CompleteSoldier;
	public GameObject Soldier;
	public GameObject Blood;
    public GameObject Fire;

    public Text countText;
    public Text scoreText;
    
    public GameObject allactive;
	public GameObject gunactive;
	public Transform target;
	public float speed;

    private float maxHitpoint = 100f;


    // Use this for initialization
    void Start()
    {

        checksoilderdie = false;

        RifelEnemy = 100;
        SetCountText();
    }

    // Update is called once per frame
    void Update()
    {
		float step = speed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position,
                                                 target.position,
                                                 step);
    }

    void OnCollisionEnter(Collision collision)
    {
        // Once Enemeydie has set checksoilderdie, later Target contacts no longer start the firing
        // animation.
        if (collision.gameObject.tag == "Bullet")
        {
            RifelEnemy -= 25;

            if (RifelEnemy == 0)
            {
                Enemeydie();
            }

            UpdateHealthbar();

        }

        if (collision.gameObject.tag == "Target" && !checksoilderdie)
        {
            allactive.GetComponent<Animation>().Play("Fire_standing");
			gunactive.SetActive(true);

			Debug.Log("Active");



        }
    }


    /// <summary>
    /// From the collision handler this runs only once, on the hit that takes health from 25 to 0.
    /// </summary>
    public void Enemeydie(){
checksoilderdie = true;

        healthDisapper.SetActive(false);
        Soldier.GetComponent<Animation>().Play("Daying_on_belt");
        Blood.SetActive(true);
        StartCoroutine(SoldierDisappear());
        Fire.SetActive(false);
        Debug.Log("Hit");
    }
	 

    IEnumerator SoldierDisappear()
    {
        yield return new WaitForSeconds(3f);

        CompleteSoldier.SetActive(false);
        KillCount.kill += 1;
        KillCount.score += 22;
        SetCountText();
    }

    void SetCountText()
    {
        countText.text = "Count: " + KillCount.kill.ToString();
        scoreText.text = "Score: " + KillCount.score.ToString();
    }

    void UpdateHealthbar()
    {
        // A health of 50 gives a bar scaled to 0.5 of its width.
        float ratio = RifelEnemy / maxHitpoint;
        crrentHealthbar.rectTransform.localScale = new Vector3(ratio, 1, 1);

  
    }
     
}
