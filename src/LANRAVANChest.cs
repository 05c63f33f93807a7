/*
 * An openable chest: within 1.25 units of the player it shows a prompt, and the bound key opens it
 * once. Opening swaps the chest texture and spawns an EmptyLoot object whose name is set to a loot
 * id. The id comes from rare fixed picks or from the int list matching TierNumber. The spawned
 * object is parented under Storage.
 */
using UnityEngine;
[System.Serializable]
public class LANRAVANChest : MonoBehaviour
{
	public int TierNumber = 1;
	public int[] LootInTier1;
	public int[] LootInTier2;
	public int[] LootInTier3;
	public int[] LootInTier4;
	public int[] LootInTier5;
	public GameObject EmptyLoot;
	public Transform Spawn;
	private Transform Storage;
	public GameObject ChestObject;
	public Texture[] ChestTextures;
	private bool Opened;
	public AudioClip OpenAudio;
	private Transform Player;
	private GameObject SI;
	private int RandomNumber;
	public GameObject Q;
	private int RandomWeaponNumber;

	public virtual void Start()
	{
		// Drawn once per chest, 0 to 199, so the rare picks are settled when the chest appears,
		// not when it opens.
		RandomWeaponNumber = Random.Range(0,200);
		Player = GameObject.FindWithTag("Player").transform;
		if(TierNumber == 1)
			RandomNumber = Random.Range(0,LootInTier1.Length);
		if(TierNumber == 2)
			RandomNumber = Random.Range(0,LootInTier2.Length);
		if(TierNumber == 3)
			RandomNumber = Random.Range(0,LootInTier3.Length);
		if(TierNumber == 4)
			RandomNumber = Random.Range(0,LootInTier4.Length);
		if(TierNumber == 5)
			RandomNumber = Random.Range(0,LootInTier5.Length);
	}

	public virtual void Update()
	{
		// Storage is looked up every frame, so the current object tagged Storage is used at spawn
		// time.
		Storage = GameObject.FindWithTag("Storage").transform;
		if(Vector3.Distance(transform.position,Player.transform.position) < 1.25f)
			if(!Opened)
			{
				Q.active = true;
				// The open key is the sixth entry of the shared key bindings, converted to a
				// string for Input.
				if(Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
				{
					Opened = true;
					GetComponent<AudioSource>().PlayOneShot(OpenAudio);
					ChestObject.GetComponent<Renderer>().material.mainTexture = ChestTextures[1];
					// When the local month/day string matches, a draw under 50 gives a one-in-four
					// chance of id 234.
					if(System.DateTime.Now.ToString("MM/dd") == "04/01" && RandomWeaponNumber < 50)
					{
						SI = (GameObject)Instantiate(EmptyLoot, Spawn.position, Spawn.rotation);
						SI.name = "234";
					}
					else
						if(RandomWeaponNumber == 28)
						{
							SI = (GameObject)Instantiate(EmptyLoot, Spawn.position, Spawn.rotation);
							SI.name = "233";
						}
						else
						{
							if(TierNumber == 1)
							{
								SI = (GameObject)Instantiate(EmptyLoot, Spawn.position, Spawn.rotation);
								SI.name = LootInTier1[RandomNumber].ToString();
								// The name kept is a fresh draw from the tier list made at open
								// time.
								SI.name = LootInTier1[Random.Range(0,LootInTier1.Length)].ToString();
							}
							if(TierNumber == 2)
							{
								SI = (GameObject)Instantiate(EmptyLoot, Spawn.position, Spawn.rotation);
								SI.name = LootInTier2[RandomNumber].ToString();
								SI.name = LootInTier2[Random.Range(0,LootInTier2.Length)].ToString();
							}
							if(TierNumber == 3)
							{
								SI = (GameObject)Instantiate(EmptyLoot, Spawn.position, Spawn.rotation);
								SI.name = LootInTier3[RandomNumber].ToString();
								SI.name = LootInTier3[Random.Range(0,LootInTier3.Length)].ToString();
							}
							if(TierNumber == 4)
							{
								SI = (GameObject)Instantiate(EmptyLoot, Spawn.position, Spawn.rotation);
								SI.name = LootInTier4[RandomNumber].ToString();
								SI.name = LootInTier4[Random.Range(0,LootInTier4.Length)].ToString();
							}
							if(TierNumber == 5)
							{
								SI = (GameObject)Instantiate(EmptyLoot, Spawn.position, Spawn.rotation);
								SI.name = LootInTier5[RandomNumber].ToString();
								SI.name = LootInTier5[Random.Range(0,LootInTier5.Length)].ToString();
							}
						}
					SI.transform.parent = Storage.transform;
				}
			}
			else
				Q.active = false;
		else
			Q.active = false;
	}

}
