/*
 * Fires Rigidbody bullets on Fire1, either one per press or continuously while held, and reloads
 * on R. CanFire limits shots to one per FirePauseTime. RoundsInClip counts down until ReloadGun
 * refills it after ReloadTime.
 */
using UnityEngine;
using System.Collections;

public class TEST1 : MonoBehaviour {
	
	public Rigidbody theBullet;
	public int  Speed=20;
	
	public int  ClipSize =24;
	public int  RoundsInClip = 24;
	public float  ReloadTime = 1;
	private bool  CanReload=true;
	
	public bool  AutomaticFire;
	
	public bool  Firing;
	public float  FirePauseTime = 0.1f;
	private bool  CanFire = true;
	
	void Update (){
		if (Input.GetKeyDown("r") && CanReload==true) //Reloads the gun
		{
			CanReload = false;
			StartCoroutine(ReloadGun());
		}
		
		if (Input.GetButtonDown("Fire1")&&CanFire == true){ //Fires the gun
			if (AutomaticFire){
				Firing = true;
			}
			else{
				StartCoroutine(ShootOneRound());
			}
		}
		
		if (Input.GetButtonUp("Fire1")){
			Firing = false;
		}
		
		// In automatic mode a new round starts as soon as the previous pause ends, giving one shot
		// per FirePauseTime while the button is held.
		if (Firing==true&&CanFire == true){
			StartCoroutine(ShootOneRound());
		}
		
	}
	
	IEnumerator ShootOneRound() {
		// With an empty clip the coroutine ends before touching CanFire, so the gun stays ready
		// but fires nothing until reloaded.
		if (RoundsInClip <= 0) yield break;

		CanFire=false;
		Rigidbody clone;
		clone = (Rigidbody)Instantiate(theBullet, transform.position, transform.rotation);
		// Velocity is Speed units per second along the shooter's local forward axis, and the clone
		// is removed after 3 seconds.
		clone.velocity = transform.TransformDirection( new Vector3(0f,0f,Speed));
		RoundsInClip=RoundsInClip-1;
		Destroy(clone.gameObject, 3);
		yield return new WaitForSeconds (FirePauseTime);
		CanFire = true;
	} 
	
	IEnumerator ReloadGun() {
		yield return new WaitForSeconds (ReloadTime);
		CanReload= true; 
		RoundsInClip = ClipSize;
	} 
}
