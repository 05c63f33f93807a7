/*
 * Runs a boss room: while the boss object exists, it spawns minions at random intervals under the
 * Storage object for a randomized window. Once the boss is gone, certain boss types play an ending
 * sequence. BossType selects the behaviour. The static DestroyRoom flag lets other code remove the
 * room once enough stages have passed.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class LANRAVANBossBattle : MonoBehaviour
{
	public int BossType;
	public GameObject[] Enemy;
	public bool CanSpawn;
	public float SpawnTime = 4.0f;
	public Transform[] Spawn;
	public GameObject ActiveBoss;
	public bool Won;
	public GameObject LaterBoss;
	public GameObject HoveringBoss;
	public int StopSpawningTime = 15;
	public bool AbleToSpawn = true;
	public AudioClip SpawnSound;
	public AudioClip NecromancerAwaken;
	public Transform Storage;
	private GameObject IO;
	public GameObject[] Particles;
	public GameObject Texts;
	public GameObject BasementHatch;
	public GameObject BasementHatch2;
	public int AwakenTime;
	public bool Win;
	private bool ActivateDoors = true;
	[System.NonSerialized]
	public static bool DestroyRoom;

	public virtual IEnumerator AwakenBoss()
	{
		yield return new WaitForSeconds(AwakenTime);
		if(!LaterBoss.active)
		{
			GetComponent<AudioSource>().PlayOneShot(NecromancerAwaken);
			LaterBoss.active = true;
			HoveringBoss.active = false;
		}
	}

	public virtual IEnumerator Start()
	{
		if(AwakenTime > 0)
			StartCoroutine(AwakenBoss());
		// The window is randomized then truncated, so the default 15 gives 10 to 22 seconds; after
		// it, AbleToSpawn stays false.
		StopSpawningTime = (int)Random.Range(StopSpawningTime / 1.5f,StopSpawningTime * 1.5f);
		Storage = GameObject.FindWithTag("Storage").transform;
		CanSpawn = true;
		yield return new WaitForSeconds(StopSpawningTime);
		AbleToSpawn = false;
	}

	public virtual IEnumerator SpawnReset()
	{
		// With the default SpawnTime of 4, the next spawn comes between about 2.7 and 8 seconds
		// later.
		yield return new WaitForSeconds(Random.Range(SpawnTime / 1.5f,SpawnTime * 2));
		CanSpawn = true;
	}

	public virtual void Update()
	{
		if(DestroyRoom && LANRAVANDoorCommand.StagesGoneThrough > 5)
		{
			// The first room that sees the flag clears it, so one raised flag removes only one
			// room.
			Destroy(gameObject);
			DestroyRoom = false;
		}
		Storage = GameObject.FindWithTag("Storage").transform;
		// A destroyed boss compares equal to null in Unity, which is how the win is detected.
		if(ActiveBoss == null)
			Won = true;
		if(!Won)
		{
			if(BossType == 0)
				if(CanSpawn && AbleToSpawn)
				{
					CanSpawn = false;
					StartCoroutine(SpawnReset());
					// The integer Random.Range excludes its upper bound, so only Spawn[0] and
					// Spawn[1] are used, and type 0 draws from the first three Enemy entries.
					Transform point = Spawn[Random.Range(0,2)];
					IO = (GameObject)Instantiate(Enemy[Random.Range(0,3)], point.position, point.rotation);
					IO.transform.parent = Storage.transform;
				}
			if(BossType == 1)
				if(AbleToSpawn)
				{
					if(CanSpawn)
					{
						GetComponent<AudioSource>().PlayOneShot(SpawnSound);
						CanSpawn = false;
						StartCoroutine(SpawnReset());
						Transform point = Spawn[Random.Range(0,2)];
						IO = (GameObject)Instantiate(Enemy[Random.Range(0,5)], point.position, point.rotation);
						IO.transform.parent = Storage.transform;
					}
				}
				else
				{
					// Type 1 wakes LaterBoss as soon as the spawn window closes; AwakenBoss checks
					// the same active flag, so the awakening plays once, whichever path comes
					// first.
					if(!LaterBoss.active)
					{
						GetComponent<AudioSource>().PlayOneShot(NecromancerAwaken);
						LaterBoss.active = true;
						HoveringBoss.active = false;
					}
				}
			if(BossType == 4)
			{
				if(CanSpawn && AbleToSpawn)
				{
					CanSpawn = false;
					StartCoroutine(SpawnReset());
					Transform point = Spawn[Random.Range(0,2)];
					IO = (GameObject)Instantiate(Enemy[Random.Range(0,Enemy.Length)], point.position, point.rotation);
					IO.transform.parent = Storage.transform;
				}
			}
			if(BossType == 6)
			{
				if(CanSpawn && AbleToSpawn)
				{
					CanSpawn = false;
					StartCoroutine(SpawnReset());
					Transform point = Spawn[Random.Range(0,2)];
					IO = (GameObject)Instantiate(Enemy[Random.Range(0,Enemy.Length)], point.position, point.rotation);
					IO.transform.parent = Storage.transform;
				}
			}
		}
		if(BossType == 5)
			if(Won)
				if(!BasementHatch.active && ActivateDoors)
				{
					ActivateDoors = false;
					StartCoroutine(DeathIsDead());
				}
		if(BossType == 7)
			if(Won)
				if(ActivateDoors)
				{
					ActivateDoors = false;
					StartCoroutine(DemonlordIsDead());
				}
	}

	public virtual IEnumerator DemonlordIsDead()
	{
		// Progress is only raised, never lowered, so beating this boss again keeps any higher
		// value.
		if(LANRAVANGeneralCommands.PaperShredsGotten < 2)
			LANRAVANGeneralCommands.PaperShredsGotten = 2;
		yield return new WaitForSeconds(2.5f);
		// Difficulty 3 opens the second hatch instead of the first.
		if(LANRAVANGeneralCommands.GameDifficulty != 3)
			BasementHatch.active = true;
		else
			BasementHatch2.active = true;
		Particles[0].active = false;
	}

	public virtual IEnumerator DeathIsDead()
	{
		if(LANRAVANGeneralCommands.PaperShredsGotten < 1)
			LANRAVANGeneralCommands.PaperShredsGotten = 1;
		// Particles switch on one per second and the hatch opens at 3 seconds; they then switch
		// off in reverse at 5, 7 and 17 seconds.
		Particles[0].active = true;
		yield return new WaitForSeconds(1);
		Particles[1].active = true;
		yield return new WaitForSeconds(1);
		Particles[2].active = true;
		yield return new WaitForSeconds(1);
		BasementHatch.active = true;
		yield return new WaitForSeconds(2);
		Particles[2].active = false;
		yield return new WaitForSeconds(2);
		Particles[1].active = false;
		yield return new WaitForSeconds(10);
		Particles[0].active = false;
	}

}
