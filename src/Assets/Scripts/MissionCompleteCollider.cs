/*
 * Ends a mission when a collider with the configured tag enters this trigger. It swaps the
 * gameplay object for the mission-complete object and camera, then after waitTime seconds shows
 * the completion screen and unlocks the next level in PlayerPrefs. The level that gets unlocked
 * depends on which of the level1 to level9 objects is active in the hierarchy.
 */
using System.Collections;
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.SceneManagement; 
 
public class MissionCompleteCollider : MonoBehaviour
{

    public string colliderTag;
    public GameObject gamePlayObject;
    /// <summary>
    /// Seconds between the trigger and the completion screen appearing. Scaled time applies, so a
    /// time scale of 0 holds the screen back.
    /// </summary>
    public int waitTime;

    public GameObject level1;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;
    public GameObject level7;
    public GameObject level8;
    public GameObject level9;
    public GameObject level10;


    public GameObject missionCompleteObject;
    public GameObject missionCompleteCamera;

    public GameObject MissionCompleteScreen;
   



    // Use this for initialization
    void Start()
    {




    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Each matching entry starts a new coroutine, so a second entry before the screen appears runs
    /// the unlock again, which writes nothing new because of the ==0 checks.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == colliderTag) {
            gamePlayObject.SetActive(false);
            missionCompleteObject.SetActive(true);
            missionCompleteCamera.SetActive(true);
             
            StartCoroutine(MissionCompleteScreenActive(waitTime));
          
        }

    }


    IEnumerator MissionCompleteScreenActive(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        MissionCompleteScreen.SetActive(true);

        // Only the first active object, checked in order from level1 to level9, counts. For
        // example, if level3 is the first active one, "Level4" goes from 0 to 1 and the later
        // branches are skipped. The ==0 check leaves any existing nonzero value in place.
        if (level1.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level2") == 0) {
                PlayerPrefs.SetInt("Level2", 1);
            }
        }
        else if (level2.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level3") == 0)
            {
                PlayerPrefs.SetInt("Level3", 1);
            }
        }
        else if (level3.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level4") == 0)
            {
                PlayerPrefs.SetInt("Level4", 1);
            }
        }
        else if (level4.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level5") == 0)
            {
                PlayerPrefs.SetInt("Level5", 1);
            }
        }
        else if (level5.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level6") == 0)
            {
                PlayerPrefs.SetInt("Level6", 1);
            }
        }
        else if (level6.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level7") == 0)
            {
                PlayerPrefs.SetInt("Level7", 1);
            }
        }
        else if (level7.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level8") == 0)
            {
                PlayerPrefs.SetInt("Level8", 1);
            }
        }
        else if (level8.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level9") == 0)
            {
                PlayerPrefs.SetInt("Level9", 1);
            }
        }
        else if (level9.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Level10") == 0)
            {
                PlayerPrefs.SetInt("Level10", 1);
            }
        }
    }

}
