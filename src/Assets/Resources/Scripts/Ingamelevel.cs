using UnityEngine;

public class Ingamelevel : MonoBehaviour {

    public GameObject[] levels;

    // Use this for initialization
    void Start () {
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(false);
        }
        levels[PlayerPrefs.GetInt("Levelnumber")].SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
