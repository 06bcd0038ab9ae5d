/*
 * Moves forward at speed while steering toward waypoint child i. Each way-tagged trigger advances
 * i and hides that waypoint, and after the last one i wraps to 0 and the waypoints reappear.
 */
using UnityEngine;
using UnityEngine.UI; 
public class trafic : MonoBehaviour {
	public float speed;
 
    public Transform waypoints;
	public int i;

	public float wheel_rotation_speed;
    public Transform[] wheels;
	private float rotation_speed=1500f;

	bool flag;
 
	private static int count = 0;
	// Use this for initialization
	void Start () {
		print("waypoints childs count Traffic "+ waypoints.childCount);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward * Time.deltaTime*speed );
         
		float step = 2*Time.deltaTime;
        Vector3 targetDirection = waypoints.GetChild(i).position - transform.position;
        // Turns at most 2 radians per second toward the waypoint, so the object arcs toward it
        // rather than snapping.
        Vector3 newDirection = Vector3.RotateTowards(transform.forward, targetDirection, step, 100f);
        transform.rotation=Quaternion.LookRotation(newDirection);
	}

    void OnTriggerEnter(Collider col)
    {
            if (col.gameObject.tag == "way")
            {
            i++;
			 
			print ("traffic " + i);
            Debug.Log("Collided");
            col.gameObject.SetActive(false);

            // With 4 waypoints, the fourth hit makes i equal childCount 4, so it wraps to 0.
            if (waypoints.childCount == i)
            {
                i = 0;
                waypoints.GetChild(0).gameObject.SetActive(true);
                col.gameObject.SetActive(false);

                Invoke("active", 1f);

            }
	}
    }

	void active(){

		// GetComponentInChildren returns the waypoints object's own Transform, so the loop walks
		// its direct children.
		foreach (Transform child in waypoints.GetComponentInChildren<Transform>()){
            child.gameObject.SetActive(true);
        }
	}
 }
