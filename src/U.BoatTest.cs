/*
 * Steers a unit toward a marker placed by mouse click, raising or lowering speed in quarter-second
 * steps, while aiming and firing at TargetedEnemy. Each click replaces the marker through
 * SpawnPosition. Update turns toward the marker and accelerates through ResetSpeedDial until
 * within 25 units. It then destroys the marker and decelerates through SpeedResetReduction. In the
 * same frame, Update turns toward the enemy when idle, sets turret pitch from distance, and starts
 * FireMainGun when facing within three degrees. The flags MainGunCanFire, SpeedReset and
 * SpeedReductionReset keep each coroutine from overlapping itself.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class UBoatTest : MonoBehaviour
{
	public bool Submerged;
	
	public GameObject yourObject;
	
	public GameObject SpawnedPoint;
	
	public float damping;
	
	public bool InRangeOfPoint;
	
	public float TopSpeed;
	
	public float CurrentSpeed;
	
	public float Acceleration;
	
	public float Deacceleration;
	
	public bool Deaccelerate;
	
	public bool SpeedReset;
	
	public bool SpeedReductionReset;
	
	public float Range;
	
	public float TurnSpeed;
	
	public bool CanMove;
	
	public bool Moving;
	
	public float angleBetween;
	
	public GameObject TargetedEnemy;
	
	public int GunOperationable;
	
	public Transform MainGun;
	
	public int MainGunCanFire;
	
	public Transform MainGunShellSpawn;
	
	public GameObject Shell;
	
	public float FireTime;
	
	public int FirstShot;
	
	public Transform Turret;
	
	public float Nummber;
	
	public float Distance;
	
	public float DistanceC;
	
	public float[] RandomNumber;
	
	public bool AngledUp;
	
	public UBoatTest()
	{
		damping = 0.1f;
		TopSpeed = 22.5f;
		Acceleration = 0.25f;
		Deacceleration = 0.45f;
		SpeedReset = true;
		SpeedReductionReset = true;
		Range = 50;
		CanMove = true;
		FireTime = 1.25f;
	}
	
	public virtual IEnumerator ResetSpeedDial()
	{
		yield return new WaitForSeconds(0.25f);
		CurrentSpeed += Acceleration;
		SpeedReset = true;
	}
	
	public virtual void Update()
	{
		// The angle is unsigned, between the unit's facing and the direction to the enemy.
		angleBetween = Vector3.Angle(transform.forward, TargetedEnemy.transform.position - transform.position);
		if (angleBetween >= 3 || angleBetween <= -3)
		{
			AngledUp = false;
			if (Moving == false)
			{
				Quaternion rotation = Quaternion.LookRotation(TargetedEnemy.transform.position - transform.position);
				// Idle turning uses a fixed 2% slerp each frame, so it slows as the gap closes.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 0.02f);
			}
		}
		else
		{
			AngledUp = true;
		}
		if (AngledUp && GunOperationable == 1 && MainGunCanFire == 1)
		{
			StartCoroutine(FireMainGun());
			// Clearing the flag right after starting the coroutine lets only one firing cycle run
			// until FireMainGun sets it back.
			MainGunCanFire = 0;
		}
		DistanceC = Vector3.Distance(TargetedEnemy.transform.position, Turret.position);
		// Distance has a floor of 100: an enemy 60 units away gives 100, and one 180 away gives
		// 180.
		if (DistanceC <= 100)
		{
			Distance = 100;
		}
		else
		{
			Distance = DistanceC;
		}
		if (angleBetween < 130 && Vector3.Distance(TargetedEnemy.transform.position, transform.position) < Range)
		{
			GunOperationable = 1;
			Vector3 eulerAngles = Turret.transform.eulerAngles;
			// Pitch is Distance times the random factor stored by the last FireMainGun call, so
			// RandomNumber needs at least three entries.
			eulerAngles.x = Distance * RandomNumber[2];
			Turret.transform.eulerAngles = eulerAngles;
		}
		else
		{
			GunOperationable = 0;
			// Leaving range resets FirstShot, so the next engagement waits the doubled delay
			// again.
			FirstShot = 0;
			Vector3 eulerAngles = Turret.transform.eulerAngles;
			eulerAngles.x = 180;
			Turret.transform.eulerAngles = eulerAngles;
		}
		if (CurrentSpeed < 0)
		{
			CurrentSpeed = 0;
		}
		if (Moving)
		{
			// The turn rate is a slerp fraction: at TopSpeed 22.5 it gives 0.0015 per frame.
			TurnSpeed = CurrentSpeed / 15000;
		}
		else
		{
			TurnSpeed = 0;
		}
		if (Input.GetButtonDown("Fire1"))
		{
			if (SpawnedPoint != null)
			{
				Destroy(SpawnedPoint);
			}
			SpawnPosition();
		}
		if (SpawnedPoint == null)
		{
			Moving = false;
		}
		else if (!InRangeOfPoint)
		{
			Moving = true;
			Quaternion rotation = Quaternion.LookRotation(SpawnedPoint.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, TurnSpeed);
		}
		else
		{
			Moving = false;
		}
		// Forward motion is applied every frame, so the unit coasts while decelerating after it
		// arrives.
		transform.Translate(Vector3.forward * CurrentSpeed * Time.deltaTime);
		if (Moving && !InRangeOfPoint)
		{
			if (CurrentSpeed > TopSpeed)
			{
				CurrentSpeed = TopSpeed;
			}
			// Only one ResetSpeedDial runs at a time, adding 0.25 per quarter second; from zero,
			// 22.5 is reached after 90 steps, about 22.5 seconds.
			if (SpeedReset && CurrentSpeed < TopSpeed)
			{
				SpeedReset = false;
				StartCoroutine(ResetSpeedDial());
			}
		}
		else if (Deaccelerate && SpeedReductionReset)
		{
			if (CurrentSpeed > 0)
			{
				// Each step waits 0.25 seconds and subtracts 0.45; a negative result is clamped to
				// zero at the next Update.
				SpeedReductionReset = false;
				StartCoroutine(SpeedResetReduction());
			}
			else
			{
				Deaccelerate = false;
			}
		}
		if (SpawnedPoint == null)
		{
			InRangeOfPoint = false;
		}
		else if (Vector3.Distance(SpawnedPoint.transform.position, transform.position) < 25)
		{
			// After the destroy, later frames see SpawnedPoint as null, so Moving and
			// InRangeOfPoint become false and the deceleration branch runs.
			Deaccelerate = true;
			Destroy(SpawnedPoint);
			InRangeOfPoint = true;
		}
		else
		{
			InRangeOfPoint = false;
		}
	}
	
	public virtual IEnumerator FireMainGun()
	{
		RandomNumber[2] = UnityEngine.Random.Range(RandomNumber[0], RandomNumber[1]);
		if (FirstShot == 1)
		{
			Instantiate(Shell, MainGunShellSpawn.position, MainGunShellSpawn.rotation);
		}
		// The first shot of an engagement spawns nothing; it waits twice FireTime before arming
		// the gun.
		if (FirstShot == 0)
		{
			yield return new WaitForSeconds(FireTime * 2f);
			MainGunCanFire = 1;
			FirstShot = 1;
		}
		else
		{
			yield return new WaitForSeconds(FireTime);
			MainGunCanFire = 1;
		}
	}
	
	public virtual IEnumerator SpeedResetReduction()
	{
		yield return new WaitForSeconds(0.25f);
		CurrentSpeed -= Deacceleration;
		SpeedReductionReset = true;
	}
	
	public virtual void SpawnPosition()
	{
		if (CanMove)
		{
			Vector3 pos = Input.mousePosition;
			// The click is projected 150 units from the main camera, and the marker's height is
			// then set to 3.
			pos.z = 150;
			Vector3 mouseWorldpoint = Camera.main.ScreenToWorldPoint(pos);
			SpawnedPoint = (GameObject)Instantiate(yourObject, mouseWorldpoint, Quaternion.identity);
			SpawnedPoint.name = gameObject.name + "Point";
			Vector3 position = SpawnedPoint.transform.position;
			position.y = 3;
			SpawnedPoint.transform.position = position;
		}
	}
}
