/*
 * Each frame moves alpha within 0..1 by fadeSpeed per second; beginfade sets the direction and
 * returns 1/fadeSpeed, a full fade's seconds.
 */
using UnityEngine;

public class fadeing : MonoBehaviour {

    public float fadeSpeed = 0.8f;
    public float alpha;
    int fadeDir = -1;

	// Update is called once per frame
	void Update () {
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
	}

    public float beginfade(int direction)
    {
        fadeDir = direction;
        return 1 / fadeSpeed;
    }
}
