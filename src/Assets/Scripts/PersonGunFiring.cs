/*
 * Fires bullets while a UI button is held. Firingup and Firingdown toggle a flag, and Update calls
 * GunFire every frame while the flag is set and the button is interactable. Each shot counts
 * toward a magazine total that forces a reload pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PersonGunFiring : MonoBehaviour
{
    public int gunMagzine;
    public Button firingbutton;

    bool gunFiring;

    public Rigidbody BulletPrefab;
 
	public Transform barrelEnd;

    public AudioClip gunSound;

    public Rigidbody fireEffectPrefab;
    public Transform firebarrelEnd;
    

	 // Use this for initialization
	void Start () { 
	}
	
	// Update is called once per frame
	void Update () { 
        if (gunFiring && firingbutton.interactable)
        {
            GunFire();
        }
 
	}

    public void GunFire(){
        Rigidbody instantiatedProjectile = Instantiate(BulletPrefab, barrelEnd.position, barrelEnd.rotation);

        // Applies a force of 5000 along the barrel's forward axis, using the default force mode.
        instantiatedProjectile.AddForce(barrelEnd.forward *5000);
        Instantiate(fireEffectPrefab, firebarrelEnd.position, firebarrelEnd.rotation);
        AudioSource.PlayClipAtPoint(gunSound, transform.position);
        gunMagzine++;

        reloading();
    }


    public void reloading()
    {
        // The count passes 50 on the 51st shot. The button is then disabled for 3 seconds, which
        // also stops Update from firing, and afterwards the count returns to 0.
        if (gunMagzine>50){

            firingbutton.interactable = false;
            StartCoroutine(WaitForIt(3));
        }
    }

    IEnumerator WaitForIt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        gunMagzine = 0;
        firingbutton.interactable = true;
    }


    public void Firingup()
    {
        gunFiring = true;
    }

    public void Firingdown()
    {
        gunFiring = false;
    }
}
