/*
 * When a collider with the configured tag enters this trigger, the president object is hidden and
 * the player helicopter's Animation cross-fades to "GroundAnimation". Four seconds later, the AI
 * helicopter object is activated.
 */
using UnityEngine;
using System.Collections;

public class LevelPlayerHelicopterLanding : MonoBehaviour {

	public GameObject playerHelicopter;
	public GameObject playerHelicopterAI;
    public GameObject president;
	public string colliderTag;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerEnter ( Collider col )
	{
	if (col.tag == colliderTag)
		{
            president.SetActive(false);
            playerHelicopter.GetComponent<Animation>().CrossFade("GroundAnimation");

            StartCoroutine(StartMovingHelicopter(4.0f));
        }
	}
	IEnumerator StartMovingHelicopter ( float waitTime )
    {
        yield return new WaitForSeconds(waitTime);
        playerHelicopterAI.SetActive(true);
    }
}
