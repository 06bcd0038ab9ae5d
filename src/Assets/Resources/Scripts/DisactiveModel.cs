/*
 * Shows a loading object, waits four seconds, then loads a named scene. Each public method
 * activates the loading object and starts its same-named coroutine overload, which waits and then
 * calls SceneManager.LoadScene. While the loading object is active in the hierarchy, Update hides
 * the model object every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DisactiveModel : MonoBehaviour {

    public GameObject playerorgunmodel;
    public GameObject loading;

    void Start ()
    {
       
    }

	// Update is called once per frame
	void Update () {
        // Checked every frame, so the model is hidden again if anything re-enables it during
        // loading.
        if(loading.activeInHierarchy == true)
        {
            playerorgunmodel.SetActive(false);
        }
    }

    public void GunSelection()
    {
        loading.SetActive(true);
        // The float argument selects the IEnumerator overload, not this parameterless method.
        StartCoroutine(GunSelection(4.0f));
    }

    IEnumerator GunSelection(float waitTime)
    {
        // WaitForSeconds counts scaled game time.
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("GunSelection");
    }

    public void SoilderSelection()
    {
        loading.SetActive(true);
        StartCoroutine(SoilderSelection(4.0f));
    }

    IEnumerator SoilderSelection(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("PlayerSelection");
    }


    public void BacktoSoilderSelection()
    {
        loading.SetActive(true);
        StartCoroutine(BacktoSoilderSelection(4.0f));
    }

    IEnumerator BacktoSoilderSelection(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("PlayerSelection");
    }

    public void Back()
    {
        loading.SetActive(true);
        StartCoroutine(Back(4.0f));
    }

    IEnumerator Back(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene("Menu");
    }

    public void LevelSelect()
    {
        loading.SetActive(true);
        StartCoroutine(LevelSelect(4.0f));
    }

    IEnumerator LevelSelect(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        // Loading a scene in single mode unloads this object too.
        SceneManager.LoadScene("EpisodeSelection");
    }


}
