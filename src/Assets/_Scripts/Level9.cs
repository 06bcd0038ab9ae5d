/*
 * Runs a timed enemy-spawn script for one level. After a three-second on-screen countdown, a chain
 * of coroutines activates soldiers, rocket soldiers and parked cars one by one, and each coroutine
 * starts the next after its own delay. Two moving cars appear on separate timers started in Start.
 * Update drives the countdown digits each frame and polls two soldiers to switch on sound-effect
 * objects. All delays use WaitForSeconds, so they run in scaled time and stall while
 * Time.timeScale is zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Level9 : MonoBehaviour {

    public GameObject MissionCompleteScreen;
	public AudioClip CountDownTimerGo;
	public GameObject countDownTimer1;
	public GameObject countDownTimer2;
	public GameObject countDownTimer3;
    public GameObject solider1;
    public GameObject solider2;
    public GameObject solider3;
    public GameObject solider4;
    public GameObject solider5;
    public GameObject solider6;
    public GameObject solider7;
    public GameObject solider8;
    public GameObject solider9;
    public GameObject solider10;
    public GameObject solider11;
    public GameObject solider12;
    public GameObject solider13;
    public GameObject solider14;
    public GameObject solider15;
    public GameObject solider16;
    public GameObject solider17;
    public GameObject solider18;
    public GameObject rocketsolider1;
    public GameObject rocketsolider2;
    public GameObject rocketsolider3;
    public GameObject rocketsolider4;
    public GameObject enemyCar1;
    public GameObject enemyCar2;
    public GameObject enemyMovingCar1;
    public GameObject enemyMovingCar2;
    public GameObject backupSoundEffect;
    /// <summary>
    /// Set once the backup sound has been triggered, so the sound and its seven-second shut-off
    /// coroutine start only one time.
    /// </summary>
    bool backupSoundCalled;
    public GameObject enemyTropsCommingSoundEffect;

    /// <summary>
    /// Countdown seconds left. Update lowers it each frame, and the visible digit object is chosen
    /// from its value.
    /// </summary>
    float time = 3.0f;
    // Use this for initialization
    void Start()
    {
		AudioSource.PlayClipAtPoint (CountDownTimerGo, transform.position);
        // Resets the shared static kill counter so kills from an earlier run don't carry into this
        // level.
        KillCount.kill = 0;
        // Start of the spawn chain: 4 s here plus 10 s in SoilderActive puts soldier1 on at about
        // 14 s. Each later step adds its own delay, so soldier10 appears near 62 s and soldier18
        // near 93 s.
        StartCoroutine(WaitForIt(4f));
        // These run apart from the chain; the moving cars appear about 78 s and 93 s after Start.
        StartCoroutine(EnemyMovingCar1(78.0f));
        StartCoroutine(EnemyMovingCar2(93.0f));
    }

    // Update is called once per frame
    void Update()
    {
		// Stops decrementing once time is no longer positive, so it ends at most one frame's delta
		// below zero.
		if(time > 0.0f)
			time -= Time.deltaTime;
		
		// All four checks run every frame in this order, and later ones switch off what earlier
		// ones turned on. For example, at time 1.5 timer3 is set on then off, so only timer2 stays
		// visible; at or below zero all three end up hidden.
		if (time <= 3.0f) {
			countDownTimer3.SetActive (true);
		}
		if (time <= 2.0f) {
			countDownTimer3.SetActive (false);
			countDownTimer2.SetActive (true);
		}
		if (time <= 1.0f) {
			countDownTimer2.SetActive (false);
			countDownTimer1.SetActive (true);
		}
		if (time <= 0.0f) {
			countDownTimer1.SetActive (false);
		}

        EnemyTropsCommingSoundEffect();
        CallBackUpSoundEffect();
    }
    void EnemyTropsCommingSoundEffect()
    {
        // There is no flag here: while soldier1 is active, the sound object is set active again
        // every frame.
        if (solider1.activeInHierarchy)
        {
            enemyTropsCommingSoundEffect.SetActive(true);
        }
    }
    void CallBackUpSoundEffect()
    {
        // activeInHierarchy also requires soldier10's parents to be active.
        if (solider10.activeInHierarchy && !backupSoundCalled)
        {
            backupSoundEffect.SetActive(true);
            backupSoundCalled = true;
            // Turns the sound object off again after 7 s.
            StartCoroutine(WaitCallBackUpSoundEffect(7.0f));
        }
    }
    IEnumerator WaitCallBackUpSoundEffect(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        backupSoundEffect.SetActive(false);
    }
    IEnumerator WaitForIt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        StartCoroutine(SoilderActive(10.0f));
    }
    IEnumerator SoilderActive(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider1.SetActive(true);
        StartCoroutine(Soilder2Active(4.0f));
    }
    IEnumerator Soilder2Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider2.SetActive(true);
        StartCoroutine(RocketSoilder1Active(2.0f));
    }
    IEnumerator RocketSoilder1Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        rocketsolider1.SetActive(true);
        StartCoroutine(Soilder3Active(0.0f));
    }
    IEnumerator Soilder3Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider3.SetActive(true);
        StartCoroutine(Soilder4Active(4.0f));
    }
    IEnumerator Soilder4Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider4.SetActive(true);
        StartCoroutine(Soilder5Active(0.0f));
    }
    IEnumerator Soilder5Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider5.SetActive(true);
        StartCoroutine(RocketSoilder2Active(3.0f));
    }
    IEnumerator RocketSoilder2Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        rocketsolider2.SetActive(true);
        // This and the wait before soldier17 are the longest gaps in the chain, at 10 s each.
        StartCoroutine(Soilder6Active(10.0f));
    }
    IEnumerator Soilder6Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider6.SetActive(true);
        StartCoroutine(RocketSoilder3Active(2.0f));
    }
    IEnumerator RocketSoilder3Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        rocketsolider3.SetActive(true);
        StartCoroutine(Soilder7Active(8.0f));
    }
    IEnumerator Soilder7Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider7.SetActive(true);
        StartCoroutine(Soilder8Active(2.0f));
    }
    IEnumerator Soilder8Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider8.SetActive(true);
        // enemyCar1 appears about 51 s after Start.
        StartCoroutine(EnemyCar1(2.0f));
    }
    IEnumerator EnemyCar1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        enemyCar1.SetActive(true);
        StartCoroutine(Soilder9Active(8.0f));
    }
    IEnumerator Soilder9Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider9.SetActive(true);
        StartCoroutine(EnemyCar2(1.0f));
    }
    IEnumerator EnemyCar2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        enemyCar2.SetActive(true);
        StartCoroutine(Soilder10Active(2.0f));
    }
    IEnumerator Soilder10Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider10.SetActive(true);
        StartCoroutine(Soilder11Active(2.0f));
    }
    IEnumerator Soilder11Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider11.SetActive(true);
        StartCoroutine(Soilder12Active(2.0f));
    }
    IEnumerator Soilder12Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider12.SetActive(true);
        StartCoroutine(Soilder13Active(4.0f));
    }
    IEnumerator Soilder13Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider13.SetActive(true);
        StartCoroutine(Soilder14Active(5.0f));
    }
    IEnumerator Soilder14Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider14.SetActive(true);
        StartCoroutine(Soilder15Active(3.0f));
    }
    IEnumerator Soilder15Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider15.SetActive(true);
        StartCoroutine(Soilder16Active(4.0f));
    }
    IEnumerator Soilder16Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider16.SetActive(true);
        StartCoroutine(Soilder17Active(10.0f));
    }
    IEnumerator Soilder17Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider17.SetActive(true);
        StartCoroutine(Soilder18Active(1.0f));
    }
    IEnumerator Soilder18Active(float waitTime)
    {
        // This is the last link of the chain; nothing is started after soldier18.
        yield return new WaitForSeconds(waitTime);
        solider18.SetActive(true);
    }
    IEnumerator EnemyMovingCar1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        enemyMovingCar1.SetActive(true);
    }
    IEnumerator EnemyMovingCar2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        enemyMovingCar2.SetActive(true);
    }
    /// <summary>
    /// Shows the mission-complete screen after waitTime seconds of scaled time.
    /// </summary>
    IEnumerator MissionCompleteScreenActive(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        MissionCompleteScreen.SetActive(true);
    }
}
