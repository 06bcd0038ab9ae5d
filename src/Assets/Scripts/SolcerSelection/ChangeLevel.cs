/*
 * Pages through eleven level panels, level1 to level11Continue, one at a time. The next and back
 * methods each hide the shown panel and show its neighbour. Update checks which panel is active
 * every frame to enable or disable the arrow buttons, so the first panel has no back arrow and the
 * last has no next arrow. The code expects exactly one panel active; with none active, both
 * methods do nothing and the buttons keep their last state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ChangeLevel : MonoBehaviour {

    /// <summary>
    /// The methods below treat these as an ordered list in which one panel is shown at a time.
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
    public GameObject level11Continue;
    public Button btnarrowNext;
    public Button btnarrowBack;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // The three checks run in turn, so if more than one panel were active, the later check
        // would decide the button states.
        if (level1.activeInHierarchy)
        {
            btnarrowNext.interactable = true;
            btnarrowBack.interactable = false;
        }
        // Middle panels allow both directions.
        if (level2.activeInHierarchy||level3.activeInHierarchy||level4.activeInHierarchy||level5.activeInHierarchy||level6.activeInHierarchy||level7.activeInHierarchy||level8.activeInHierarchy|| level9.activeInHierarchy|| level10.activeInHierarchy)
        {
            btnarrowNext.interactable = true;
            btnarrowBack.interactable = true;
        }
        // Last panel: next is disabled, since ArrowBackNext has no step past it.
        if (level11Continue.activeInHierarchy)
        {
            btnarrowNext.interactable = false;
            btnarrowBack.interactable = true;
        }

    }



    /// <summary>
    /// The else-if chain makes each click move exactly one step: with level3 shown, level3 hides
    /// and level4 shows, and no later branch sees level4. On level11Continue no branch matches, so
    /// the click does nothing.
    /// </summary>
    public void ArrowBackNext(){

        if (level1.activeInHierarchy)
        {
            level1.SetActive(false);
            level2.SetActive(true);
        }
        else if (level2.activeInHierarchy)
        {
            level2.SetActive(false);
            level3.SetActive(true);
        }
        else if (level3.activeInHierarchy)
        {
            level3.SetActive(false);
            level4.SetActive(true);
        }
        else if (level4.activeInHierarchy)
        {
            level4.SetActive(false);
            level5.SetActive(true);
        }
        else if (level5.activeInHierarchy)
        {
            level5.SetActive(false);
            level6.SetActive(true);
        }

        else if (level6.activeInHierarchy)
        {
            level6.SetActive(false);
            level7.SetActive(true);
        }
        else if (level7.activeInHierarchy)
        {
            level7.SetActive(false);
            level8.SetActive(true);
        }
        else if (level8.activeInHierarchy)
        {
            level8.SetActive(false);
            level9.SetActive(true);
        }     else if (level9.activeInHierarchy)
        {
            level9.SetActive(false);
            level10.SetActive(true);
        }
        else if (level10.activeInHierarchy)
        {
            level10.SetActive(false);
            level11Continue.SetActive(true);
        }

    }

    /// <summary>
    /// This mirrors ArrowBackNext but steps down; on level1 no branch matches, so the click leaves
    /// it shown.
    /// </summary>
    public void ArrowButtonBack()
    {

        if (level11Continue.activeInHierarchy)
        {
            level11Continue.SetActive(false);
            level10.SetActive(true);

        }
        else if (level10.activeInHierarchy)
        {
            level10.SetActive(false);
            level9.SetActive(true);

        }
        else if (level9.activeInHierarchy)
        {
            level9.SetActive(false);
            level8.SetActive(true);

        }
        else if (level8.activeInHierarchy)
        {
            level8.SetActive(false);
            level7.SetActive(true);

        }
        else if (level7.activeInHierarchy)
        {
            level7.SetActive(false);
            level6.SetActive(true);

        }
        else if (level6.activeInHierarchy)
        {
            level6.SetActive(false);
            level5.SetActive(true);

        }
        else if (level5.activeInHierarchy)
        {
            level5.SetActive(false);
            level4.SetActive(true);

        }

        else if (level4.activeInHierarchy)
        {
            level4.SetActive(false);
            level3.SetActive(true);

        }

        else if (level3.activeInHierarchy)
        {
            level3.SetActive(false);
            level2.SetActive(true);

        }
        else if (level2.activeInHierarchy)
        {
            level2.SetActive(false);
            level1.SetActive(true);
        }
    }
}
