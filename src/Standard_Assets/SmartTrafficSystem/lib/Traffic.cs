/*
 * Spins four wheel transforms every frame about their local X axis, at a rate scaled by the
 * vehicle's speed.
 */
using UnityEngine;

public class Traffic : MonoBehaviour {

    public float speed;
    public float wheel_rotation_speed;
    public Transform[] wheels;
    float rotation_speed = 1500;
    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        // The angle per frame is speed × wheel_rotation_speed × Time.deltaTime degrees, so spin
        // rate does not depend on frame rate (e.g. 10 × 36 × 0.02 = 7.2°); wheels must hold at
        // least four entries.
        wheels[0].transform.Rotate(speed * wheel_rotation_speed * Time.deltaTime, 0, 0);
        wheels[1].transform.Rotate(speed * wheel_rotation_speed * Time.deltaTime, 0, 0);
        wheels[2].transform.Rotate(speed * wheel_rotation_speed * Time.deltaTime, 0, 0);
        wheels[3].transform.Rotate(speed * wheel_rotation_speed * Time.deltaTime, 0, 0);
    }
}
