using UnityEngine;

public class roter : MonoBehaviour {
    public GameObject centerpoint;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.RotateAround(centerpoint.transform.position, Vector3.up, 200 * Time.deltaTime);
	}
}
