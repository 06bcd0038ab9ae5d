/*
 * Runs a longer timed level built the same way as Level1: a 3-2-1 countdown, then one coroutine
 * chain that switches on soldiers, rocket soldiers, two enemy cars and a tank one after another.
 * Each step waits, activates one object and starts the next step, so the delays add up from Start.
 * Start also launches three independent timers that enable the moving cars at fixed times,
 * whatever the chain is doing. Update shows the countdown. It also turns on sound objects when
 * solider1 and solider10 become active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level10 : MonoBehaviour {

    public GameObject MissionCompleteScreen;
    public AudioClip CountDownTimerGo;
    public GameObject countDownTimer1, countDownTimer2, countDownTimer3;
    public GameObject solider1, solider2, solider3, solider4, solider5, solider6, solider7,solider8,solider9,solider10,solider11,solider12,solider13,solider14,solider15,solider16,solider17,solider18;
    public GameObject rocketsolider1, rocketsolider2, rocketsolider3,rocketsolider4;
    /// <summary>
    /// enemyCar1, enemyCar2 and enemyTank1 belong to the main spawn chain, while the three moving
    /// cars have their own timers started in Start.
    /// </summary>
    public GameObject enemyCar1, enemyCar2, enemyMovingCar1, enemyMovingCar2, enemyMovingCar3,enemyTank1;
    private float time = 3f;
    public GameObject backupSoundEffect, enemyTropsCommingSoundEffect;
    bool backupSoundCalled;

    void Start()
    {
        AudioSource.PlayClipAtPoint(CountDownTimerGo, transform.position);
        KillCount.kill = 0;
        StartCoroutine(WaitForIt(4.0f));
        // These timers count from Start alongside the chain. enemyMovingCar2 appears at about 77
        // s, enemyMovingCar1 at 78 s and enemyMovingCar3 at 93 s, the same moments as solider15
        // (78 s) and solider17 (93 s) in the chain.
        StartCoroutine(EnemyMovingCar1(78f));
        StartCoroutine(EnemyMovingCar2(77f));
        StartCoroutine(EnemyMovingCar3(93f));
    }
	
	// Update is called once per frame
	void Update()
    {
        // The countdown logic is the same as in Level1: later tests override earlier ones each
        // frame, so only the image for the current second stays on, and all are off once time
        // reaches 0.
        if (time > 0)
            time -= Time.deltaTime;
        if (time <= 3f)
            countDownTimer3.SetActive(true);
        if (time <= 2f)
        {
            countDownTimer3.SetActive(false);
            countDownTimer2.SetActive(true);
        }
        if (time <= 1f)
        {
            countDownTimer2.SetActive(false);
            countDownTimer1.SetActive(true);
        }
        if (time <= 0f)
        {
            countDownTimer1.SetActive(false);
        }
        EnemyTropsCommingSoundEffect();
        CallBackUpSoundEffect();
    }

    void EnemyTropsCommingSoundEffect()
    {
        if (solider1.activeInHierarchy == true)
        {
            enemyTropsCommingSoundEffect.SetActive(true);
        }
    }

    void CallBackUpSoundEffect()
    {
        // The backup sound here keys on solider10, which the chain activates at about 62 s. The
        // sound therefore runs from about 62 s to 69 s.
        if (solider10.activeInHierarchy == true && !backupSoundCalled)
        {
            backupSoundEffect.SetActive(true);
            backupSoundCalled = true;
            StartCoroutine(WaitCallBackUpSoundEffect(7.0f));
        }
    }

    IEnumerator WaitCallBackUpSoundEffect(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        backupSoundEffect.SetActive(false);
    }

    /// <summary>
    /// The first part of the schedule matches Level1: solider1 at 14, solider2 at 18,
    /// rocketsolider1 and solider3 at 20, solider4 and solider5 at 24, rocketsolider2 at 27,
    /// solider6 at 37, rocketsolider3 at 39 and solider7 at 47 seconds after Start.
    /// </summary>
    IEnumerator WaitForIt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        StartCoroutine(SoilderActive(10.0f));
    }
    #region SoilderActive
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
        StartCoroutine(Soilder8Active(2f));
    }

    /// <summary>
    /// Past Level1's schedule the chain continues: solider8 at 49, enemyCar1 at 51, solider9 at 59,
    /// enemyCar2 at 60 and solider10 at 62 seconds.
    /// </summary>
    IEnumerator Soilder8Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider8.SetActive(true);
        StartCoroutine(EnemyCar1(2f));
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
        StartCoroutine(EnemyCar2(1f));
    }

    IEnumerator EnemyCar2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        enemyCar2.SetActive(true);
        StartCoroutine(Soilder10Active(2f));
    }

    IEnumerator Soilder10Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider10.SetActive(true);
        StartCoroutine(Soilder11Active(2.0f));
    }

    /// <summary>
    /// solider11 comes at 64, solider12 at 66, solider13 at 70, solider14 at 75, solider15 at 78
    /// and solider16 at 82 seconds.
    /// </summary>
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
        StartCoroutine(EnemyTank1(1f));
    }

    /// <summary>
    /// enemyTank1 appears at about 83 s. solider17 follows 10 s later at 93 s, and solider18 ends
    /// the chain at 94 s.
    /// </summary>
    IEnumerator EnemyTank1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        enemyTank1.SetActive(true);
        StartCoroutine(Soilder17Active(10f));
    }

    IEnumerator Soilder17Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider17.SetActive(true);
        StartCoroutine(Soilder18Active(1f));
    }

    /// <summary>
    /// Last step of the chain; it starts no further coroutine.
    /// </summary>
    IEnumerator Soilder18Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        solider18.SetActive(true);
    }

    /// <summary>
    /// Independent of the chain: each moving car waits its full delay counted from Start, not from
    /// any spawn.
    /// </summary>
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

    IEnumerator EnemyMovingCar3(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        enemyMovingCar3.SetActive(true);
    }
    #endregion
    #region MissionCompleteScreenActive
    /// <summary>
    /// Shows MissionCompleteScreen once the given delay of scaled time has passed, as in Level1.
    /// </summary>
    IEnumerator MissionCompleteScreenActive(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        MissionCompleteScreen.SetActive(true);
    }
    #endregion
}
