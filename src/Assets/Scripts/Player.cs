/*
 * Shows a loading object and hides models, then loads a scene later: back loads MainMenu, next
 * loads LevelSelection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour
{
    public GameObject loading;
    public GameObject models;
    
	// Use this for initialization
	void Start () {
		
	}
     
	
	public void back()
    {
        loading.SetActive(true);
        // The scene load at 5.9 s runs before this 6 s hide, so loading stays shown until the
        // switch.
        Invoke("loadingdeactive", 6);
        Invoke("scene2", 5.9f);
        models.SetActive(false);
    }

    public void next()
    {
        loading.SetActive(true);
        Invoke("loadingdeactive", 6);
        Invoke("scene", 5.9f);
        models.SetActive(false);

    }

    public void scene(){
		SceneManager.LoadScene("LevelSelection");
    }


    public void loadingdeactive()
    {
        loading.SetActive(false);    }


    public void scene2()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
