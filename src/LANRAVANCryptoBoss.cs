/*
 * Drives a boss that releases its guards in waves. While no wave is running, Update starts the
 * zombie-king wave if all four kings exist but the first is inactive. Once all kings are destroyed
 * and Death and Demone are present but inactive, it starts their wave. After all six are
 * destroyed, it starts the second-form transition. Each coroutine shows CryptoTextures[1] with
 * CryptoAudio[0] before acting, and SpawnedWave blocks further checks until the coroutine clears
 * it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LANRAVANCryptoBoss : MonoBehaviour
{
	public virtual void Start(){}

	public GameObject Death;
	public GameObject Demone;
	public bool SpawnedWave;
	public GameObject[] ZombieKings;
	public Texture[] CryptoTextures;
	public AudioClip[] CryptoAudio;
	public GameObject SecondForm;

	public virtual void Update()
	{
		if (!SpawnedWave)
		{
			// Only the first king's active flag is tested. When some kings are destroyed but not
			// all, none of the three branches match, so no wave starts.
			if (ZombieKings[0] != null && ZombieKings[1] != null && ZombieKings[2] != null && ZombieKings[3] != null && !ZombieKings[0].active)
			{
				SpawnedWave = true;
				StartCoroutine(SpawnZombieKings());
			}
			
			// Death and Demone are only checked once every king reference is null.
			if (ZombieKings[0] == null && ZombieKings[1] == null && ZombieKings[2] == null && ZombieKings[3] == null && !SpawnedWave && Death != null && Demone != null && !Death.active && !Demone.active)
			{
				SpawnedWave = true;
				StartCoroutine(SpawnDeath());
			}
			
			if (ZombieKings[0] == null && ZombieKings[1] == null && ZombieKings[2] == null && ZombieKings[3] == null && Death == null && Demone == null && !SpawnedWave)
			{
				SpawnedWave = true;
				StartCoroutine(SecondFormCreation());
			}
		}
	}

	public virtual IEnumerator SecondFormCreation()
	{
		yield return new WaitForSeconds(2);
		gameObject.GetComponent<Renderer>().material.mainTexture = CryptoTextures[1];
		GetComponent<AudioSource>().PlayOneShot(CryptoAudio[0]);
		yield return new WaitForSeconds(2);
		SecondForm.active = true;
		// This object is destroyed after SecondForm is activated, so SpawnedWave is never cleared
		// on this path.
		Destroy(gameObject);
	}

	public virtual IEnumerator SpawnZombieKings()
	{
		yield return new WaitForSeconds(3);
		gameObject.GetComponent<Renderer>().material.mainTexture = CryptoTextures[1];
		GetComponent<AudioSource>().PlayOneShot(CryptoAudio[0]);
		yield return new WaitForSeconds(1.5f);
		gameObject.GetComponent<Renderer>().material.mainTexture = CryptoTextures[2];
		GetComponent<AudioSource>().PlayOneShot(CryptoAudio[1]);
		ZombieKings[0].active = true;
		ZombieKings[1].active = true;
		ZombieKings[2].active = true;
		ZombieKings[3].active = true;
		yield return new WaitForSeconds(1);
		gameObject.GetComponent<Renderer>().material.mainTexture = CryptoTextures[0];
		// Clearing the flag lets Update test again. The kings are now active, so the first branch
		// matches again only if the first king becomes inactive while all four still exist.
		SpawnedWave = false;
	}

	public virtual IEnumerator SpawnDeath()
	{
		yield return new WaitForSeconds(5);
		gameObject.GetComponent<Renderer>().material.mainTexture = CryptoTextures[1];
		GetComponent<AudioSource>().PlayOneShot(CryptoAudio[0]);
		yield return new WaitForSeconds(1.5f);
		gameObject.GetComponent<Renderer>().material.mainTexture = CryptoTextures[2];
		GetComponent<AudioSource>().PlayOneShot(CryptoAudio[1]);
		Death.active = true;
		Demone.active = true;
		yield return new WaitForSeconds(1);
		gameObject.GetComponent<Renderer>().material.mainTexture = CryptoTextures[0];
		SpawnedWave = false;
	}
}
