/*
 * Sets up the level-selection screen and leaves it for another scene. Start first restores normal
 * time and clears the pause flag. It then enables level buttons from integer flags saved in
 * PlayerPrefs under the keys "Level2" to "Level10", and level1 is always enabled. Back and
 * level_start begin a fade on the object named "Fade", then start a coroutine overload of the same
 * name that waits 4 seconds before loading "Menu" or "AnimationScene". level_start also saves the
 * chosen index under "Levelnumber", the key Ingamelevel.Start reads to choose which of its level
 * objects to show.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelectionManager : MonoBehaviour
{

    /// <summary>
    /// Each of these must carry a Button component, because Start calls
    /// GetComponent&lt;Button&gt;() on them directly.
    /// </summary>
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

    // Use this for initialization
    void Start()
    {
        // _Continue has to run first so Time.timeScale is 1. The WaitForSeconds delays in Back and
        // level_start count scaled time and would never finish while it is 0.
        _Continue();
        // Level 1 needs no saved flag. Buttons are only ever switched on here, never off, so a
        // button whose flag is not 1 keeps the interactable state it has in the scene.
        level1.GetComponent<Button>().interactable = true;

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install no branch of this
        // chain matches. The chain finds the lowest level from 2 to 10 whose flag is 1, enables
        // it, then tests every higher flag on its own. As a result, each button whose key holds 1
        // is enabled. Example: Level2 = 0, Level3 = 1, Level5 = 1 takes the Level3 branch, enables
        // buttons 3 and 5, and leaves button 4 untouched.
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            level2.GetComponent<Button>().interactable = true;
            if (PlayerPrefs.GetInt("Level3") == 1)
            {
                level3.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level4") == 1)
            {
                level4.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level5") == 1)
            {
                level5.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level6") == 1)
            {
                level6.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level7") == 1)
            {
                level7.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level8") == 1)
            {
                level8.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level9") == 1)
            {
                level9.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level10") == 1)
            {
                level10.GetComponent<Button>().interactable = true;
            }
        }
        else if (PlayerPrefs.GetInt("Level3") == 1)
        {
            level3.GetComponent<Button>().interactable = true;
            if (PlayerPrefs.GetInt("Level4") == 1)
            {
                level4.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level5") == 1)
            {
                level5.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level6") == 1)
            {
                level6.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level7") == 1)
            {
                level7.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level8") == 1)
            {
                level8.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level9") == 1)
            {
                level9.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level10") == 1)
            {
                level10.GetComponent<Button>().interactable = true;
            }
        }
        else if (PlayerPrefs.GetInt("Level4") == 1)
        {
            level4.GetComponent<Button>().interactable = true;
            if (PlayerPrefs.GetInt("Level5") == 1)

            {
                level5.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level6") == 1)
            {
                level6.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level7") == 1)
            {
                level7.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level8") == 1)
            {
                level8.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level9") == 1)
            {
                level9.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level10") == 1)
            {
                level10.GetComponent<Button>().interactable = true;
            }
        }
        else if (PlayerPrefs.GetInt("Level5") == 1)
        {
            level5.GetComponent<Button>().interactable = true;
            if (PlayerPrefs.GetInt("Level6") == 1)
            {
                level6.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level7") == 1)
            {
                level7.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level8") == 1)
            {
                level8.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level9") == 1)
            {
                level9.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level10") == 1)
            {
                level10.GetComponent<Button>().interactable = true;
            }
        }
        else if (PlayerPrefs.GetInt("Level6") == 1)
        {
            level6.GetComponent<Button>().interactable = true;
            if (PlayerPrefs.GetInt("Level7") == 1)

            {
                level7.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level8") == 1)
            {
                level8.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level9") == 1)
            {
                level9.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level10") == 1)
            {
                level10.GetComponent<Button>().interactable = true;
            }
        }
        else if (PlayerPrefs.GetInt("Level7") == 1)
        {
            level7.GetComponent<Button>().interactable = true;
            if (PlayerPrefs.GetInt("Level8") == 1)

            {
                level8.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level9") == 1)
            {
                level9.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level10") == 1)
            {
                level10.GetComponent<Button>().interactable = true;
            }
        }
        else if (PlayerPrefs.GetInt("Level8") == 1)
        {
            level8.GetComponent<Button>().interactable = true;
            if (PlayerPrefs.GetInt("Level9") == 1)
            {
                level9.GetComponent<Button>().interactable = true;
            }

            if (PlayerPrefs.GetInt("Level10") == 1)
            {
                level10.GetComponent<Button>().interactable = true;
            }
        }
        else if (PlayerPrefs.GetInt("Level9") == 1)
        {
            level9.GetComponent<Button>().interactable = true;
            if (PlayerPrefs.GetInt("Level10") == 1)

            {
                level10.GetComponent<Button>().interactable = true;
            }
        }
        else if (PlayerPrefs.GetInt("Level10") == 1)
        {
            // Reached only when no flag from Level2 to Level9 is 1.
            level10.GetComponent<Button>().interactable = true;

        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Needs an active object named "Fade" with a fadeing component, because GameObject.Find
    /// returns null when there is none. The scene change itself is delayed by the coroutine
    /// overload below.
    /// </summary>
    public void Back()
    {
        GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);
        StartCoroutine(Back(4.0f));
    }

    /// <summary>
    /// Waits the 4 seconds of scaled time passed in by Back(), then loads "Menu" synchronously.
    /// </summary>
    IEnumerator Back(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Yielding the async load operation makes this coroutine resume only after "Episode1" has
    /// finished loading.
    /// </summary>
    IEnumerator Playlevel1()
    {
        yield return SceneManager.LoadSceneAsync("Episode1");
    }

    /// <summary>
    /// Loads "Menu" the same way, resuming once the load operation completes.
    /// </summary>
    IEnumerator Main_menu()
    {
        yield return SceneManager.LoadSceneAsync("Menu");
    }

    /// <summary>
    /// The index is stored before the fade starts, so it is already saved when "AnimationScene"
    /// loads. Ingamelevel.Start uses it as an index into its levels array, so it must be in range
    /// there. For example, 0 shows the first entry, while a value equal to the array length would
    /// be out of range.
    /// </summary>
    public void level_start(int levelnumber)
    {
        PlayerPrefs.SetInt("Levelnumber", levelnumber);
        GameObject.Find("Fade").GetComponent<fadeing>().beginfade(1);
        StartCoroutine(level_start(4.0f));
    }


    /// <summary>
    /// Uses the same 4-second scaled delay as the Back coroutine, then loads "AnimationScene".
    /// </summary>
    IEnumerator level_start(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("AnimationScene");
    }

    /// <summary>
    /// Sets the time scale back to 1, undoing a pause that left it at 0, and writes 0 to the
    /// "pausemenu" key.
    /// </summary>
    public void _Continue()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("pausemenu", 0);
    }
}
