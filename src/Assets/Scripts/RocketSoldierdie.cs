/*
 * Controls a rocket-firing enemy. It moves toward a target each frame, starts a repeating fire
 * cycle when it touches an object tagged "Target", and loses 25 health per "Bullet" collision. At
 * 0 health it plays its death animation, and 2 seconds later it hides the whole soldier and adds
 * to the kill count and score. Those totals are static fields on KillCount, which Soldierdie also
 * updates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; 
using UnityEngine.SceneManagement;
public class RocketSoldierdie : MonoBehaviour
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
    public Transform target;
    public float speed;
    public GameObject RocketSoilder;
    public GameObject allactive;
    public GameObject gunactive;

    public AudioClip RocketIncomingSound;
    public AudioClip RocketFireSound;
    public AudioClip RocketHitSound;

    private float maxHitpoint = 100f;


    // Use this for initialization
    void Start()
    {

        checksoilderdie = false;
        AudioSource.PlayClipAtPoint(RocketIncomingSound, transform.position);

        RifelEnemy = 100;
        SetCountText();
    }

    // Update is called once per frame
    void Update()
    {
        // MoveTowards never overshoots, so the soldier stops exactly at the target.
        float step = speed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position,
                                                 target.position,
                                                 step);
    }

    void OnCollisionEnter(Collision collision){



        if (collision.gameObject.tag == "Target" && !checksoilderdie)
        {

            ActiveRocketSolider();



        }

        if (collision.gameObject.tag == "Bullet")
        {
            RifelEnemy -= 25;

            // Starting at 100 and losing 25 per hit, health reaches exactly 0 on the fourth hit.
            // Further hits push health below 0 and do not enter this branch again.
            if (RifelEnemy == 0)
            {
                checksoilderdie = true;

                healthDisapper.SetActive(false);
                Soldier.GetComponent<Animation>().Play("MRG_Daying_on_belt");
                Blood.SetActive(true);
                StartCoroutine(SoldierDisappear());

                Fire.SetActive(false);
                Debug.Log("Hit");
            }

            UpdateHealthbar();

        }

    }


    IEnumerator SoldierDisappear()
    {
        yield return new WaitForSeconds(2f);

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
        // Dividing the int by a float field gives a fractional ratio, so 75 health gives 0.75.
        float ratio = RifelEnemy / maxHitpoint;
        crrentHealthbar.rectTransform.localScale = new Vector3(ratio, 1, 1);
    }


    /// <summary>
    /// One fire cycle plays the fire animation and shows the gun. After 1 second it plays the hit
    /// sound and hides the gun, after another 1.5 seconds it plays the reload animation and shows
    /// the gun, and after 2 more seconds this method runs again. The cycle therefore repeats every
    /// 4.5 seconds for as long as RocketSoilder is active in the hierarchy. Each Target collision
    /// while the soldier is alive starts its own cycle.
    /// </summary>
    public void ActiveRocketSolider()
    {

        if (RocketSoilder.activeInHierarchy)
        {

            allactive.GetComponent<Animation>().Play("MRG_Fire_standing");
            gunactive.SetActive(true);

            AudioSource.PlayClipAtPoint(RocketFireSound, transform.position);

            StartCoroutine(WaitForit(1));
        }

    }

    IEnumerator WaitForit(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        Debug.Log("wait");
        AudioSource.PlayClipAtPoint(RocketHitSound, transform.position);
        gunactive.SetActive(false);

        StartCoroutine(RocketSoliderReload(1.5f));

    }


    IEnumerator RocketSoliderReload(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Debug.Log("reload");
        allactive.GetComponent<Animation>().Play("MRG_Reload_standing");
        gunactive.SetActive(true);


        StartCoroutine(RocketSoliderFiring(2));

    }

    IEnumerator RocketSoliderFiring(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        ActiveRocketSolider();

    }
}
