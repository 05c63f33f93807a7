/*
 * Drives a four-gun ship that sails to a clicked point and fights TargetedEnemy. Each frame,
 * Update decides which guns may fire from the enemy's bearing and distance, starts at most one
 * firing coroutine per gun, and swings each gun toward either the enemy or its idle spot. It then
 * steers and moves the ship. Speed changes in quarter-second steps through two coroutines, guarded
 * by SpeedReset and SpeedReductionReset. The int arrays act as per-gun 0/1 flags indexed 0 to 3,
 * so each needs at least four entries.
 */
using UnityEngine;
using System.Collections;

public class ShipTest : MonoBehaviour
{
	public float damping = 0.1f;

	public GameObject yourObject;
	public GameObject SpawnedPoint;

	/// <summary>
	/// Becomes true in the frame the ship comes within 25 units of SpawnedPoint. The point is
	/// destroyed then, so from the next frame it reads false again.
	/// </summary>
	public bool InRangeOfPoint;

	public float TopSpeed = 22.5f;
	public float CurrentSpeed = 0.0f;
	public float Acceleration = 0.25f;
	public float Deacceleration = 0.45f;
	public bool Deaccelerate = false;

	public bool SpeedReset = true;
	public bool SpeedReductionReset = true;

	public float Range=50;

	public float TurnSpeed;
	
	public bool Moving;

	/// <summary>
	/// Angle in degrees, 0 to 180, between the ship's forward axis and the direction to
	/// TargetedEnemy; each gun's firing arc is tested against it.
	/// </summary>
	public float angleBetween;
	public GameObject TargetedEnemy;

	public	int[] GunOperationable;
	
	//-----------------------------   MainGun   -----------------------------

	public Transform[] GunIdleLocations;
	public Transform[] MainGun;
	
	/// <summary>
	/// 1 while gun i has no firing coroutine running. It is cleared when one starts and set back
	/// when that one finishes, so a gun never runs two firing loops at once.
	/// </summary>
	public int[] MainGunCanFire;
	/// <summary>
	/// Per gun, which of its two barrels (0 or 1) fires next; it flips after every firing cycle.
	/// </summary>
	public int[] MainGunToShoot;
	
	/// <summary>
	/// Two spawns per gun, with gun i barrel b at index 2*i + b, so eight entries are read.
	/// </summary>
	public Transform[] MainGunShellSpawns;
	public GameObject Shell;
	
	public float FireTime = 1.25f;

	/// <summary>
	/// 0 until a gun has sat through its warm-up after coming into arc, and shells spawn only once
	/// it is 1. Leaving the arc sets it back to 0.
	/// </summary>
	public int[] FirstShot;

	//-----------------------------   Turret   -----------------------------
	
	public Transform[] Turret;
	public float Nummber;

	public float[] Distance;
	
	/// <summary>
	/// Entries 0 and 1 bound a random factor that every firing cycle stores in entry 2; all turrets
	/// share that factor for their pitch.
	/// </summary>
	public float[] RandomNumber;


	/// <summary>
	/// Adds one Acceleration step after a quarter second and reopens SpeedReset. With the defaults,
	/// speed climbs 0.25 per step and reaches 22.5 after 90 steps, roughly 22 seconds plus a frame
	/// per step.
	/// </summary>
	IEnumerator ResetSpeedDial()
	{
		yield return new WaitForSeconds(0.25f);
		CurrentSpeed+=Acceleration;
		SpeedReset=true;
	}
	
	void Update ()
	{


		//Speed Limitations
		if(CurrentSpeed>=0){}else{CurrentSpeed=0;}
		// Turn rate scales with speed: at 22.5 the slerp factor is 0.0015 per frame, so a slow
		// ship barely turns and a stopped one not at all.
		if(Moving==true){TurnSpeed=CurrentSpeed/15000;}else{TurnSpeed=0;}

		
		angleBetween = Vector3.Angle(transform.forward, TargetedEnemy.transform.position - transform.position);

		// Starts a firing loop for each gun that is in arc and idle. Its flag is cleared in the
		// same frame so the next Update does not start a second loop.
		if(GunOperationable[0]==1&&MainGunCanFire[0]==1){StartCoroutine(FireMainGun1());MainGunCanFire[0]=0;}
		if(GunOperationable[1]==1&&MainGunCanFire[1]==1){StartCoroutine(FireMainGun2());MainGunCanFire[1]=0;}
		if(GunOperationable[2]==1&&MainGunCanFire[2]==1){StartCoroutine(FireMainGun3());MainGunCanFire[2]=0;}
		if(GunOperationable[3]==1&&MainGunCanFire[3]==1){StartCoroutine(FireMainGun4());MainGunCanFire[3]=0;}

			Distance[0]=Vector3.Distance(TargetedEnemy.transform.position,Turret[0].position);
			Distance[1]=Vector3.Distance(TargetedEnemy.transform.position,Turret[1].position);
			Distance[2]=Vector3.Distance(TargetedEnemy.transform.position,Turret[2].position);
			Distance[3]=Vector3.Distance(TargetedEnemy.transform.position,Turret[3].position);
		
		// Gun 0 covers the enemy when it is within 130 degrees of the bow and within Range. Its
		// turret pitch comes from distance: 40 units with a factor of 0.5 gives x = -20. Out of
		// arc, the pitch goes to 360 and the warm-up is reset.
		if(angleBetween<130 && Vector3.Distance(TargetedEnemy.transform.position,transform.position)<Range){
			GunOperationable[0]=1;

			Vector3 turretAngles = Turret[0].transform.eulerAngles;
			turretAngles.x = -Distance[0] * RandomNumber[2];
			Turret[0].transform.eulerAngles = turretAngles;

			
			
			
		}else{GunOperationable[0]=0;FirstShot[0]=0;Vector3 turretAngles = Turret[0].transform.eulerAngles; turretAngles.x = 360; Turret[0].transform.eulerAngles = turretAngles;}






		
		// Guns 1 and 2 exclude each other: only the one whose MainGun is nearer the enemy is
		// considered, and the other is switched off with its warm-up reset. Gun 1's arc is 45 to
		// 140 degrees, gun 2's is 45 to 135.
		if(Vector3.Distance(MainGun[1].transform.position,TargetedEnemy.transform.position) < Vector3.Distance(MainGun[2].transform.position,TargetedEnemy.transform.position) ){
			GunOperationable[2]=0;FirstShot[2]=0;
			
			
			
			if(angleBetween>45 && angleBetween<140  && Vector3.Distance(TargetedEnemy.transform.position,transform.position)<Range){
				
				GunOperationable[1]=1;
				
				Vector3 turretAngles = Turret[1].transform.eulerAngles;
				turretAngles.x = -Distance[1] * RandomNumber[2];
				Turret[1].transform.eulerAngles = turretAngles;
				
				
			}else{GunOperationable[1]=0;FirstShot[1]=0;Vector3 turretAngles = Turret[1].transform.eulerAngles; turretAngles.x = 360; Turret[1].transform.eulerAngles = turretAngles;}
			
			
			
			
			
			
			
		}


		
		else if(angleBetween>45 && angleBetween<135  && Vector3.Distance(TargetedEnemy.transform.position,transform.position)<Range){
			
			GunOperationable[1]=0;FirstShot[1]=0;
			GunOperationable[2]=1;
			
			Vector3 turretAngles = Turret[2].transform.eulerAngles;
			turretAngles.x = -Distance[2] * RandomNumber[2];
			Turret[2].transform.eulerAngles = turretAngles;
			
			
			
		}else{GunOperationable[1]=0;FirstShot[1]=0;GunOperationable[2]=0;FirstShot[2]=0;Vector3 turretAngles = Turret[2].transform.eulerAngles; turretAngles.x = 360; Turret[2].transform.eulerAngles = turretAngles;}

		
		// Gun 3 covers anything more than 65 degrees off the bow, up to 180, within Range.
		if(angleBetween>65&& Vector3.Distance(TargetedEnemy.transform.position,transform.position)<Range){
			
			GunOperationable[3]=1;
			
			Vector3 turretAngles = Turret[3].transform.eulerAngles;
			turretAngles.x = -Distance[3] * RandomNumber[2];
			Turret[3].transform.eulerAngles = turretAngles;
			
			
			
		}else{GunOperationable[3]=0;FirstShot[3]=0;Vector3 turretAngles = Turret[3].transform.eulerAngles; turretAngles.x = 360; Turret[3].transform.eulerAngles = turretAngles;}






		//MAINGUN1
		if(GunOperationable[0]==0){
			Quaternion newDir = Quaternion.LookRotation(GunIdleLocations[0].transform.position - MainGun[0].position);
			MainGun[0].rotation = Quaternion.Slerp(MainGun[0].rotation, newDir, 0.05f);

		}else{

			Vector3 targetDir = (TargetedEnemy.transform.position - MainGun[0].position) ;
			
			// Zeroing y keeps the aim in the horizontal plane, so the gun only swings about the
			// vertical axis.
			targetDir.y=0;
	

			Quaternion newDir = Quaternion.LookRotation(targetDir);
			MainGun[0].rotation = Quaternion.Slerp(MainGun[0].rotation, newDir, 0.05f);
		}

		
		
		
		//MAINGUN2
		if(GunOperationable[1]==0){
			Quaternion newDir = Quaternion.LookRotation(GunIdleLocations[1].transform.position - MainGun[1].position);
			MainGun[1].rotation = Quaternion.Slerp(MainGun[1].rotation, newDir, 0.05f);
			
		}else{
			
			Vector3 targetDir = (TargetedEnemy.transform.position - MainGun[1].position) ;
			
			targetDir.y=0;
			
			
			Quaternion newDir = Quaternion.LookRotation(targetDir);
			MainGun[1].rotation = Quaternion.Slerp(MainGun[1].rotation, newDir, 0.05f);
		}




		//MAINGUN3
		if(GunOperationable[2]==0){
			Quaternion newDir = Quaternion.LookRotation(GunIdleLocations[2].transform.position - MainGun[2].position);
			MainGun[2].rotation = Quaternion.Slerp(MainGun[2].rotation, newDir, 0.05f);
			
		}else{
			
			Vector3 targetDir = (TargetedEnemy.transform.position - MainGun[2].position) ;
			
			targetDir.y=0;
			
			
			Quaternion newDir = Quaternion.LookRotation(targetDir);
			MainGun[2].rotation = Quaternion.Slerp(MainGun[2].rotation, newDir, 0.05f);
		}



		//MAINGUN4
		if(GunOperationable[3]==0){
			Quaternion newDir = Quaternion.LookRotation(GunIdleLocations[3].transform.position - MainGun[3].position);
			MainGun[3].rotation = Quaternion.Slerp(MainGun[3].rotation, newDir, 0.05f);
			
		}else{
			
			Vector3 targetDir = (TargetedEnemy.transform.position - MainGun[3].position) ;
			
			targetDir.y=0;
			
			
			Quaternion newDir = Quaternion.LookRotation(targetDir);
			MainGun[3].rotation = Quaternion.Slerp(MainGun[3].rotation, newDir, 0.05f);
		}


		// A click replaces any existing destination with a new one under the cursor.
		if(Input.GetButtonDown("Fire1")){
			if(SpawnedPoint==null){}else{
		
		Destroy(SpawnedPoint);//Resets the point.
}
			SpawnPosition();}
		
		// With no destination the ship stops steering; otherwise it turns toward the point at
		// TurnSpeed until it arrives.
		if(SpawnedPoint==null){Moving=false;}else{

			if(InRangeOfPoint==false)
			{
				Moving=true;
				Quaternion DestinationChange = Quaternion.LookRotation(SpawnedPoint.transform.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation,DestinationChange, TurnSpeed);
			}else{Moving=false;}
		}






		// Moves along the local forward axis at CurrentSpeed units per second even without a
		// destination, so the ship coasts while slowing down.
		transform.Translate(Vector3.forward*CurrentSpeed*Time.deltaTime);


		
		
		// While sailing, speed is capped at TopSpeed and at most one acceleration step is pending.
		// If Acceleration does not divide TopSpeed evenly, the last step overshoots and is cut
		// back the next frame.
		if(Moving==true && InRangeOfPoint==false){


			if(CurrentSpeed<=TopSpeed){}else{

				CurrentSpeed=TopSpeed;
			}


			if(SpeedReset==true && CurrentSpeed<TopSpeed){

				SpeedReset=false;

					StartCoroutine(ResetSpeedDial());
			
			
			}

		}else{ 


			// Once arrival has set Deaccelerate, speed drops by Deacceleration every quarter
			// second; from 22.5 that takes 50 steps. At zero speed the flag is cleared.
			if(Deaccelerate==true&&SpeedReductionReset==true){
		if(CurrentSpeed>0){
			SpeedReductionReset=false;
				StartCoroutine(SpeedResetReduction());}else{Deaccelerate=false;}
		}
}


	
		// Arrival means coming within 25 units of the point: deceleration starts and the point is
		// destroyed, which stops steering from the next frame.
		if(SpawnedPoint==null){InRangeOfPoint=false;}else if(Vector3.Distance(SpawnedPoint.transform.position,transform.position)<25){Deaccelerate=true; Destroy(SpawnedPoint);InRangeOfPoint=true;}else{InRangeOfPoint=false;}


	}

	IEnumerator FireMainGun1(){
		
		// The shared pitch factor is rerolled on every cycle, warm-up included, so any gun's cycle
		// changes the pitch of all turrets.
		RandomNumber[2] = Random.Range(RandomNumber[0], RandomNumber[1]);
		// The first cycle after coming into arc fires nothing and waits twice FireTime (2.5 s by
		// default). Later cycles fire one shell and wait FireTime.
		if(FirstShot[0]==1){
			Instantiate(Shell,MainGunShellSpawns[MainGunToShoot[0]].position,MainGunShellSpawns[MainGunToShoot[0]].rotation);}
		
		// Any value other than 1 becomes 1, so the barrel index stays 0 or 1.
		if(MainGunToShoot[0]==1){MainGunToShoot[0]=0;}else{MainGunToShoot[0]=1;}
		
		if(FirstShot[0]==0){
			
			yield return new WaitForSeconds(FireTime*2);
			MainGunCanFire[0]=1;
			FirstShot[0]=1;
			
		}else{
			
			yield return new WaitForSeconds(FireTime);
			MainGunCanFire[0]=1;
		}
	}

	IEnumerator FireMainGun2(){
		
		RandomNumber[2] = Random.Range(RandomNumber[0], RandomNumber[1]);
		if(FirstShot[1]==1){
			// Gun 1 uses spawns 2 and 3.
			Instantiate(Shell,MainGunShellSpawns[MainGunToShoot[1]+2].position,MainGunShellSpawns[MainGunToShoot[1]+2].rotation);}
		
		if(MainGunToShoot[1]==1){MainGunToShoot[1]=0;}else{MainGunToShoot[1]=1;}
		
		if(FirstShot[1]==0){
			
			yield return new WaitForSeconds(FireTime*2);
			MainGunCanFire[1]=1;
			FirstShot[1]=1;
			
		}else{
			
			yield return new WaitForSeconds(FireTime);
			MainGunCanFire[1]=1;
		}
	}

	IEnumerator FireMainGun3(){
		
		RandomNumber[2] = Random.Range(RandomNumber[0], RandomNumber[1]);
		if(FirstShot[2]==1){
			// Gun 2 uses spawns 4 and 5.
			Instantiate(Shell,MainGunShellSpawns[MainGunToShoot[2]+4].position,MainGunShellSpawns[MainGunToShoot[2]+4].rotation);}
		
		if(MainGunToShoot[2]==1){MainGunToShoot[2]=0;}else{MainGunToShoot[2]=1;}
		
		if(FirstShot[2]==0){
			
			yield return new WaitForSeconds(FireTime*2);
			MainGunCanFire[2]=1;
			FirstShot[2]=1;
			
		}else{
			
			yield return new WaitForSeconds(FireTime);
			MainGunCanFire[2]=1;
		}
	}

	IEnumerator FireMainGun4(){
		
		RandomNumber[2] = Random.Range(RandomNumber[0], RandomNumber[1]);
		if(FirstShot[3]==1){
			// Gun 3 uses spawns 6 and 7.
			Instantiate(Shell,MainGunShellSpawns[MainGunToShoot[3]+6].position,MainGunShellSpawns[MainGunToShoot[3]+6].rotation);}
		
		if(MainGunToShoot[3]==1){MainGunToShoot[3]=0;}else{MainGunToShoot[3]=1;}
		
		if(FirstShot[3]==0){
			
			yield return new WaitForSeconds(FireTime*2);
			MainGunCanFire[3]=1;
			FirstShot[3]=1;
			
		}else{
			
			yield return new WaitForSeconds(FireTime);
			MainGunCanFire[3]=1;
		}
	}



	/// <summary>
	/// Mirrors ResetSpeedDial: one Deacceleration step after a quarter second, then
	/// SpeedReductionReset is reopened.
	/// </summary>
	IEnumerator SpeedResetReduction()
	{
		
		yield return new WaitForSeconds(0.25f);
		CurrentSpeed-=Deacceleration;
		SpeedReductionReset=true;
		
		
	}
	/// <summary>
	/// Turns the cursor into a world point 150 units in front of the main camera and spawns the
	/// marker there, named after this ship plus "Point". The marker's height is then pinned at 3.
	/// </summary>
	void SpawnPosition(){
		Vector3 mousePosition = Input.mousePosition;
		mousePosition.z = 150;
		Vector3 mouseWorldpoint = Camera.main.ScreenToWorldPoint(mousePosition);
		
		SpawnedPoint = (GameObject)Instantiate(yourObject, mouseWorldpoint, Quaternion.identity); 	
		SpawnedPoint.name=gameObject.name+"Point";

		Vector3 pos = SpawnedPoint.transform.position;
		int yOffset = 3;
		pos.y = yOffset;
		SpawnedPoint.transform.position = pos;



	}

}
