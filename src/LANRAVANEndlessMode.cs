/*
 * Runs endless mode as a sequence of waves, with the first wave starting 2 seconds after Start.
 * Update counts enemies by tag each frame and spawns one at a time while the count is under the
 * cap. It begins the next wave when a wave is cleared or when the shop door reports that the
 * player left. NewWave either announces a wave and sets how many enemies it holds and its cap, or
 * opens a shop stand and the shop door.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LANRAVANEndlessMode : MonoBehaviour
{
	
	
	
	public GameObject[] SpawningEnemies;
	
	Transform Player;
	public Transform Storage;
	GameObject IO;
	
	public int EnemiesToSpawn = 3;
	/// <summary>
	/// Being static, WaveCount is shared by all instances and is never reset by this class.
	/// </summary>
	static public int WaveCount;
	public int EnemyCap = 2;
	public bool Spawning;
	
	public bool CanSpawn = true;
	public Transform[] Spawn;
	public int SpawnNumber;
	
	public AudioClip[] NewWaveAudio;
	
	GameObject[] Enemys;
	public GameObject[] ShopStands;
	
	public GameObject[] WaveText;
	
	public Texture[] WaveNumberTexture;
	
	
	public GameObject ShopDoor;
	
	int ShopWave = 3;
	
	public AudioClip ShopOpen;
	
	public IEnumerator  Start (){
		
		
		Player = GameObject.FindWithTag("Player").transform;
		
		Storage = GameObject.FindWithTag("Storage").transform;
		
		yield  return new WaitForSeconds ((2));
		
		
		
		StartCoroutine( NewWave() );
		
		
		
		
	}
	
	
	public void  OnAwake (){
Storage = GameObject.FindWithTag("Storage").transform;
		
	}
	
	public void  Update (){
		
		
		
		Enemys = GameObject.FindGameObjectsWithTag("Enemy");
		
		
		if(((LANRAVANEndlessShopDoor)ShopDoor.GetComponent(typeof(LANRAVANEndlessShopDoor))).PlayerExited == true){
			
			((LANRAVANEndlessShopDoor)ShopDoor.GetComponent(typeof(LANRAVANEndlessShopDoor))).PlayerExited = false;
			
			
			StartCoroutine(NewWave ());
			
			
		}
		
		
		// Spawning starts while EnemyCap or fewer enemies exist, so one spawn can raise the count
		// to EnemyCap + 1. CanSpawn blocks overlapping spawn coroutines. A wave ends only when
		// nothing is left to spawn and no enemies remain, and clearing Spawning first keeps
		// NewWave from starting twice.
		if(Spawning == true && CanSpawn == true && Enemys.Length < EnemyCap + 1){
			
			if(EnemiesToSpawn > 0){
				
				StartCoroutine(SpawnNewEnemy ());
				
				
			}else if(EnemiesToSpawn == 0 && Enemys.Length == 0){
				
				Spawning = false;
				
				StartCoroutine(NewWave ());
			}
			
			
		}
		
		
		
		
	}
	
	
	public IEnumerator  NewWave (){
		
		yield  return new WaitForSeconds ((1));
		
		
		// The shop replaces a wave when WaveCount equals ShopWave (3, 6, 9 and so on). This check
		// runs before the increment, so the first shop follows the end of wave 3.
		if(WaveCount != ShopWave){
			
			yield  return new WaitForSeconds ((1));
			
			GetComponent<AudioSource>().PlayOneShot (NewWaveAudio[0]);
			
			WaveText[1].GetComponent<Renderer>().material.mainTexture = WaveNumberTexture[Mathf.Min(WaveCount, WaveNumberTexture.Length - 1)];
			
			WaveText[0].active = true;
			
			yield  return new WaitForSeconds ((3));
			
			
			WaveText[0].active = false;
			
			
			GetComponent<AudioSource>().PlayOneShot (NewWaveAudio[1]);
			
			
			
			WaveCount++;
			
			
			// Integer math sets the wave size and cap. At WaveCount 1 the wave has (int)(0.67 + 3)
			// = 3 enemies and the cap is 2 + 1/8 = 2. At WaveCount 8 there are 8 enemies and the
			// cap is 3.
			EnemiesToSpawn = (int)(WaveCount /1.5f + 3);
			
			EnemyCap = (2 + WaveCount /8);
			
			
			Spawning = true;
			
			
		}else{
			
			
			ShopStands[0].active = false;
			ShopStands[1].active = false;
			ShopStands[2].active = false;
			ShopStands[3].active = false;
			ShopStands[4].active = false;
			ShopStands[5].active = false;
			ShopStands[6].active = false;
			
			
			// ShopWave 3 opens stand 0 and ShopWave 6 opens stand 1. Later shops keep using the
			// last stand.
			ShopStands[Mathf.Min(ShopWave /3, ShopStands.Length) -1].active = true;
			
			ShopWave += 3;
			
			
			GetComponent<AudioSource>().PlayOneShot (ShopOpen);
			
			((LANRAVANEndlessShopDoor)ShopDoor.GetComponent(typeof(LANRAVANEndlessShopDoor))).CanOpenDoor = true;
			
			
			
		}
		
		
	}
	
	
	public IEnumerator  SpawnNewEnemy (){
		
		CanSpawn = false;
		
		
		
		yield  return new WaitForSeconds (((Random.Range(0.5f, 2.15f))));
		
		// Spawns alternate between spawn points 0 and 1.
		if(SpawnNumber == 0)
			SpawnNumber = 1;
		else
			SpawnNumber = 0;
		
		
		
		EnemiesToSpawn --;
		
		Storage = GameObject.FindWithTag("Storage").transform;
		
		
		// The exclusive bound WaveCount*2+2 lets wave 1 pick only from the first 4 prefabs, with 2
		// more added each wave.
		IO = (GameObject)Instantiate(SpawningEnemies[Random.Range(0, Mathf.Min(WaveCount *2 + 2, SpawningEnemies.Length))], Spawn[SpawnNumber].transform.position, transform.rotation);
		
		CanSpawn = true;
		
		
		
	}
}
