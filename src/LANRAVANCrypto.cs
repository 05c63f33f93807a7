/*
 * A crypto the player can pay to break open. When the player is within 2.25 units and presses q
 * with at least Cost candies, Update deducts the candies once and starts DestroyCrypto. That
 * coroutine swaps textures and plays a sound, then spawns a named loot object and an explosion
 * under the Storage transform, and finally destroys this object. Start decides once, with a 1 in
 * 11 chance, whether the loot is a random item id rather than an entry from Loot.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LANRAVANCrypto : MonoBehaviour
{
	public Transform Player;
	public Transform Storage;
	public int[] Loot;
	public GameObject SI;
	public GameObject EmptyLoot;
	private int RandomNumber;
	private int RandomNumber2;
	private bool BoughtOut;
	public GameObject NText;
	public Transform Spawn;
	public GameObject Explosion;
	public Texture[] Textures;
	public AudioClip DestructionAudio;
	private bool RandomItem;
	public int Cost = 75;

	public virtual void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
		RandomNumber = UnityEngine.Random.Range(0, 11);

		if (RandomNumber == 1)
		{
			RandomItem = true;
		}
	}

	public virtual void Update()
	{
		Storage = GameObject.FindWithTag("Storage").transform;

		// The index or id is rerolled every frame, so the drop uses whatever Update rolled most
		// recently before the coroutine reads it.
		if (!RandomItem)
		{
			RandomNumber = UnityEngine.Random.Range(0, Loot.Length);
		}
		
		else
		{
			// The integer Range excludes its upper bound, so random ids run from 116 to 221.
			RandomNumber = UnityEngine.Random.Range(116, 222);
		}

		if (Vector3.Distance(transform.position, Player.transform.position) < 2.25f && !BoughtOut)
		{
			NText.active = true;

			if (Input.GetKeyDown("q") && HHOGUI.Candies >= Cost)
			{
				// BoughtOut is set before the coroutine starts, so later frames neither charge
				// again nor show the prompt.
				BoughtOut = true;
				HHOGUI.Candies -= Cost;
				StartCoroutine(DestroyCrypto());
			}
		}

		else
		{
			NText.active = false;
		}
	}

	public virtual IEnumerator DestroyCrypto()
	{
		gameObject.GetComponent<Renderer>().material.mainTexture = Textures[0];
		GetComponent<AudioSource>().PlayOneShot(DestructionAudio);
		yield return new WaitForSeconds(2);
		gameObject.GetComponent<Renderer>().material.mainTexture = Textures[1];
		SI = (GameObject)Instantiate(EmptyLoot, Spawn.position, Spawn.rotation);

		if (!RandomItem)
		{
			// The loot's identity is carried only in its name: if Loot[3] is 40, the spawned
			// object is named "40".
			SI.name = Loot[RandomNumber].ToString();
		}
		
		else
		{
			SI.name = RandomNumber.ToString();
		}
		
		SI.transform.parent = Storage.transform;
		yield return new WaitForSeconds(0.5f);
		SI = (GameObject)Instantiate(Explosion, Spawn.position, Spawn.rotation);
		SI.transform.parent = Storage.transform;
		yield return new WaitForSeconds(0.25f);
		Destroy(gameObject);
	}
}
