/*
 * Runs one shop stand in one of three modes, set by IsArrows and IsAlly: an arrow stand, an ally
 * stand, or a loot stand that offers one rolled item from the tier array picked by TierNumber.
 * Start finds the child objects and the player, then rolls an index into that tier's array. Update
 * shows the price and images while the player is within 1.25 units and takes a purchase on the key
 * at binding index 5. Buy spawns the item and marks the stand bought out. Candies, arrows and the
 * ally id are statics on HHOGUI and LANRAVANGeneralCommands shared with other scripts.
 */
using UnityEngine;

[System.Serializable]
public class LANRAVANShopCase : MonoBehaviour
{
	/// <summary>
	/// Picks which of the six LootInTier arrays this stand uses; every tier-specific step is an if
	/// on values 1 to 6, so any other value skips them all.
	/// </summary>
	public int TierNumber;
	/// <summary>
	/// Each tier array holds loot ids, which index LootCosts, LootTypes and LootTextures.
	/// </summary>
	public int[] LootInTier1;
	public int[] LootInTier2;
	public int[] LootInTier3;
	public int[] LootInTier4;
	public int[] LootInTier5;
	public int[] LootInTier6;
	/// <summary>
	/// An index into the current tier array, not a loot id; LootInTierN[RandomNumber] gives the id.
	/// </summary>
	public int RandomNumber;
	public GameObject EmptyLoot;
	public int[] LootCosts;
	public string[] LootNames;
	public int[] LootTypes;
	public GameObject[] ImageObject;
	public Texture[] LootTextures;
	public Transform Player;
	public Texture[] NumberTexture;
	public GameObject NumberObject;
	public GameObject TextObject;
	private GameObject SI;
	public Transform Spawn;
	/// <summary>
	/// Set by Buy and by the ally purchase to hide the price and block buying again; cleared only
	/// by the c+t reroll.
	/// </summary>
	private bool BoughtOut;
	public bool IsArrows;
	public bool IsAlly;
	public AudioClip Purchase;
	public Transform Storage;
	/// <summary>
	/// Defaults to true, so a stand rolls over its whole tier array unless this is cleared in the
	/// inspector.
	/// </summary>
	public bool ClothesStand;

	public LANRAVANShopCase()
	{
		TierNumber = 1;
		ClothesStand = true;
	}

	public virtual void Update()
	{
		// Both keys must go down in the same frame; this clears BoughtOut and rolls a new index
		// with the same bounds Start uses.
		if (Input.GetKeyDown("c") && Input.GetKeyDown("t"))
		{
			BoughtOut = false;
			if (!ClothesStand)
			{
				// Re-shows the image that Buy hid.
				ImageObject[0].active = true;
				if (TierNumber == 1)
				{
					// Random.Range with ints excludes the upper bound; with 10 entries and
					// TierHelp[0] = 0 the index is 0 to 6, so the last three ids stay out until
					// TierHelp raises the limit.
					RandomNumber = UnityEngine.Random.Range(0, LootInTier1.Length - 3 + LANRAVANGeneralCommands.TierHelp[0]);
				}
				if (TierNumber == 2)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier2.Length - 6 + LANRAVANGeneralCommands.TierHelp[1]);
				}
				if (TierNumber == 3)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier3.Length - 8 + LANRAVANGeneralCommands.TierHelp[2]);
				}
				if (TierNumber == 4)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier4.Length - 3 + LANRAVANGeneralCommands.TierHelp[3]);
				}
				if (TierNumber == 5)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier5.Length - 8 + LANRAVANGeneralCommands.TierHelp[4]);
				}
				if (TierNumber == 6)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier6.Length - 8 + LANRAVANGeneralCommands.TierHelp[5]);
				}
			}
			else
			{
				ImageObject[1].active = true;
				if (TierNumber == 1)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier1.Length);
				}
				if (TierNumber == 2)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier2.Length);
				}
				if (TierNumber == 3)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier3.Length);
				}
				if (TierNumber == 4)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier4.Length);
				}
				if (TierNumber == 5)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier5.Length);
				}
				if (TierNumber == 6)
				{
					RandomNumber = UnityEngine.Random.Range(0, LootInTier6.Length);
				}
			}
		}
		// Looked up every frame, so Buy parents loot under whichever Storage-tagged object exists
		// at that moment.
		Storage = GameObject.FindWithTag("Storage").transform;
		if (IsArrows)
		{
			if (!(Vector3.Distance(transform.position, Player.transform.position) >= 1.25f))
			{
				TextObject.active = true;
				NumberObject.active = true;
				// Price digit index is cost / 5 - 2, so 15 candies gives 1; the same rule gives 23
				// for 125 on the ally stand.
				NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[1];
				if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
				{
					// Candies + 1 > 15 means at least 15; this stand never sets BoughtOut, so
					// arrows can be bought any number of times.
					if (HHOGUI.Candies + 1 > 15)
					{
						HHOGUI.Candies -= 15;
						GetComponent<AudioSource>().PlayOneShot(Purchase);
						HHOGUI.Arrows += 10;
					}
				}
			}
			else
			{
				TextObject.active = false;
				NumberObject.active = false;
			}
		}
		if (IsAlly)
		{
			if (!(Vector3.Distance(transform.position, Player.transform.position) >= 1.25f) && !BoughtOut)
			{
				TextObject.active = true;
				NumberObject.active = true;
				NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[23];
				if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
				{
					if (HHOGUI.Candies + 1 > 125)
					{
						BoughtOut = true;
						HHOGUI.Candies -= 125;
						GetComponent<AudioSource>().PlayOneShot(Purchase);
						if (LANRAVANGeneralCommands.AllyID == 0)
						{
							// The first ally bought gets 1 or 2; once AllyID is nonzero, a later
							// purchase gets 3 or 4.
							LANRAVANGeneralCommands.AllyID = UnityEngine.Random.Range(1, 3);
						}
						else
						{
							LANRAVANGeneralCommands.AllyID = UnityEngine.Random.Range(3, 5);
						}
					}
				}
			}
			else
			{
				TextObject.active = false;
				NumberObject.active = false;
			}
		}
		if (!IsArrows && !IsAlly)
		{
			if (!(Vector3.Distance(transform.position, Player.transform.position) >= 1.25f) && !BoughtOut)
			{
				// Price digit follows cost / 5 - 2; a 45-candy item shows NumberTexture[7].
				if (TierNumber == 1)
				{
					NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[LootCosts[LootInTier1[RandomNumber]] / 5 - 2];
				}
				if (TierNumber == 2)
				{
					NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[LootCosts[LootInTier2[RandomNumber]] / 5 - 2];
				}
				if (TierNumber == 3)
				{
					NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[LootCosts[LootInTier3[RandomNumber]] / 5 - 2];
				}
				if (TierNumber == 4)
				{
					NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[LootCosts[LootInTier4[RandomNumber]] / 5 - 2];
				}
				if (TierNumber == 5)
				{
					NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[LootCosts[LootInTier5[RandomNumber]] / 5 - 2];
				}
				if (TierNumber == 6)
				{
					NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[LootCosts[LootInTier6[RandomNumber]] / 5 - 2];
				}
				// The key at binding index 5 buys; the key at index 4 only shows details, and only
				// on stands that are not clothes stands.
				if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[4].ToString()))
				{
					if (!ClothesStand)
					{
						HHOGUI.DisplayWeaponShopCase = true;
						if (TierNumber == 1)
						{
							HHOGUI.ShopCaseIDValue = LootInTier1[RandomNumber];
						}
						if (TierNumber == 2)
						{
							HHOGUI.ShopCaseIDValue = LootInTier2[RandomNumber];
						}
						if (TierNumber == 3)
						{
							HHOGUI.ShopCaseIDValue = LootInTier3[RandomNumber];
						}
						if (TierNumber == 4)
						{
							HHOGUI.ShopCaseIDValue = LootInTier4[RandomNumber];
						}
						if (TierNumber == 5)
						{
							HHOGUI.ShopCaseIDValue = LootInTier5[RandomNumber];
						}
						if (TierNumber == 6)
						{
							HHOGUI.ShopCaseIDValue = LootInTier6[RandomNumber];
						}
					}
				}
				if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
				{
					if (TierNumber == 1)
					{
						// For a 40-candy item, 40 candies pass (41 > 40) and 39 do not.
						if (HHOGUI.Candies + 1 > LootCosts[LootInTier1[RandomNumber]])
						{
							Buy();
						}
					}
					if (TierNumber == 2)
					{
						if (HHOGUI.Candies + 1 > LootCosts[LootInTier2[RandomNumber]])
						{
							Buy();
						}
					}
					if (TierNumber == 3)
					{
						if (HHOGUI.Candies + 1 > LootCosts[LootInTier3[RandomNumber]])
						{
							Buy();
						}
					}
					if (TierNumber == 4)
					{
						if (HHOGUI.Candies + 1 > LootCosts[LootInTier4[RandomNumber]])
						{
							Buy();
						}
					}
					if (TierNumber == 5)
					{
						if (HHOGUI.Candies + 1 > LootCosts[LootInTier5[RandomNumber]])
						{
							Buy();
						}
					}
					if (TierNumber == 6)
					{
						if (HHOGUI.Candies + 1 > LootCosts[LootInTier6[RandomNumber]])
						{
							Buy();
						}
					}
				}
				// The prompt stays on while the player is near and the stand is not bought out; a
				// purchase hides it from the next frame.
				NumberObject.active = true;
				TextObject.active = true;
			}
			else
			{
				NumberObject.active = false;
				TextObject.active = false;
			}
			// Runs every frame, near or far, and sends the texture to ImageObject[0] for type 0
			// and to ImageObject[1] for type 1.
			if (TierNumber == 1)
			{
				if (LootTypes[LootInTier1[RandomNumber]] == 0)
				{
					ImageObject[0].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier1[RandomNumber]];
				}
				if (LootTypes[LootInTier1[RandomNumber]] == 1)
				{
					ImageObject[1].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier1[RandomNumber]];
				}
			}
			if (TierNumber == 2)
			{
				if (LootTypes[LootInTier2[RandomNumber]] == 0)
				{
					ImageObject[0].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier2[RandomNumber]];
				}
				if (LootTypes[LootInTier2[RandomNumber]] == 1)
				{
					ImageObject[1].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier2[RandomNumber]];
				}
			}
			if (TierNumber == 3)
			{
				if (LootTypes[LootInTier3[RandomNumber]] == 0)
				{
					ImageObject[0].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier3[RandomNumber]];
				}
				if (LootTypes[LootInTier3[RandomNumber]] == 1)
				{
					ImageObject[1].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier3[RandomNumber]];
				}
			}
			if (TierNumber == 4)
			{
				if (LootTypes[LootInTier4[RandomNumber]] == 0)
				{
					ImageObject[0].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier4[RandomNumber]];
				}
				if (LootTypes[LootInTier4[RandomNumber]] == 1)
				{
					ImageObject[1].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier4[RandomNumber]];
				}
			}
			if (TierNumber == 5)
			{
				if (LootTypes[LootInTier5[RandomNumber]] == 0)
				{
					ImageObject[0].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier5[RandomNumber]];
				}
				if (LootTypes[LootInTier5[RandomNumber]] == 1)
				{
					ImageObject[1].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier5[RandomNumber]];
				}
			}
			if (TierNumber == 6)
			{
				if (LootTypes[LootInTier6[RandomNumber]] == 0)
				{
					ImageObject[0].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier6[RandomNumber]];
				}
				if (LootTypes[LootInTier6[RandomNumber]] == 1)
				{
					ImageObject[1].GetComponent<Renderer>().material.mainTexture = LootTextures[LootInTier6[RandomNumber]];
				}
			}
		}
	}

	/// <summary>
	/// Unity calls Start before the first Update, so Player, NumberObject and the image objects are
	/// set here before Update reads them.
	/// </summary>
	public virtual void Start()
	{
		if (!IsArrows && !IsAlly)
		{
			// These twelve costs replace whatever the inspector holds on every loot stand.
			LootCosts[24] = 45;
			LootCosts[25] = 40;
			LootCosts[26] = 40;
			LootCosts[53] = 45;
			LootCosts[54] = 40;
			LootCosts[55] = 40;
			LootCosts[82] = 45;
			LootCosts[83] = 40;
			LootCosts[84] = 40;
			LootCosts[111] = 45;
			LootCosts[112] = 40;
			LootCosts[113] = 40;
		}
		// The prefab must have children named Spawn, NText, Text and StoreID/ID0; loot stands also
		// need StoreID/ID1.
		Spawn = transform.Find("Spawn").transform;
		NumberObject = transform.Find("NText").gameObject;
		TextObject = transform.Find("Text").gameObject;
		if (!IsArrows && !IsAlly)
		{
			// ImageObject must already have two slots, since only elements are assigned here;
			// arrow and ally stands fill only slot 1.
			ImageObject[0] = transform.Find("StoreID/ID1").gameObject;
		}
		ImageObject[1] = transform.Find("StoreID/ID0").gameObject;
		Player = GameObject.FindWithTag("Player").transform;
		// Rolls the first offer; Update reuses this index until a c+t reroll.
		if (!ClothesStand)
		{
			if (TierNumber == 1)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier1.Length - 3 + LANRAVANGeneralCommands.TierHelp[0]);
			}
			if (TierNumber == 2)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier2.Length - 6 + LANRAVANGeneralCommands.TierHelp[1]);
			}
			if (TierNumber == 3)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier3.Length - 8 + LANRAVANGeneralCommands.TierHelp[2]);
			}
			if (TierNumber == 4)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier4.Length - 3 + LANRAVANGeneralCommands.TierHelp[3]);
			}
			if (TierNumber == 5)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier5.Length - 8 + LANRAVANGeneralCommands.TierHelp[4]);
			}
			if (TierNumber == 6)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier6.Length - 8 + LANRAVANGeneralCommands.TierHelp[5]);
			}
		}
		else
		{
			if (TierNumber == 1)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier1.Length);
			}
			if (TierNumber == 2)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier2.Length);
			}
			if (TierNumber == 3)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier3.Length);
			}
			if (TierNumber == 4)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier4.Length);
			}
			if (TierNumber == 5)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier5.Length);
			}
			if (TierNumber == 6)
			{
				RandomNumber = UnityEngine.Random.Range(0, LootInTier6.Length);
			}
		}
	}

	/// <summary>
	/// Called only after the candy check, so it deducts without checking again.
	/// </summary>
	public virtual void Buy()
	{
		GetComponent<AudioSource>().PlayOneShot(Purchase);
		// Hides both image slots, whichever one the item used.
		ImageObject[0].active = false;
		ImageObject[1].active = false;
		BoughtOut = true;
		if (TierNumber == 1)
		{
			HHOGUI.Candies -= LootCosts[LootInTier1[RandomNumber]];
			// The clone's name is set to the loot id as text, for example "24".
			SI = UnityEngine.Object.Instantiate(EmptyLoot, Spawn.position, Spawn.rotation) as GameObject;
			SI.name = LootInTier1[RandomNumber].ToString();
			SI.transform.parent = Storage.transform;
		}
		if (TierNumber == 2)
		{
			HHOGUI.Candies -= LootCosts[LootInTier2[RandomNumber]];
			SI = UnityEngine.Object.Instantiate(EmptyLoot, Spawn.position, Spawn.rotation) as GameObject;
			SI.name = LootInTier2[RandomNumber].ToString();
			SI.transform.parent = Storage.transform;
		}
		if (TierNumber == 3)
		{
			HHOGUI.Candies -= LootCosts[LootInTier3[RandomNumber]];
			SI = UnityEngine.Object.Instantiate(EmptyLoot, Spawn.position, Spawn.rotation) as GameObject;
			SI.name = LootInTier3[RandomNumber].ToString();
			SI.transform.parent = Storage.transform;
		}
		if (TierNumber == 4)
		{
			HHOGUI.Candies -= LootCosts[LootInTier4[RandomNumber]];
			SI = UnityEngine.Object.Instantiate(EmptyLoot, Spawn.position, Spawn.rotation) as GameObject;
			SI.name = LootInTier4[RandomNumber].ToString();
			SI.transform.parent = Storage.transform;
		}
		if (TierNumber == 5)
		{
			HHOGUI.Candies -= LootCosts[LootInTier5[RandomNumber]];
			SI = UnityEngine.Object.Instantiate(EmptyLoot, Spawn.position, Spawn.rotation) as GameObject;
			SI.name = LootInTier5[RandomNumber].ToString();
			SI.transform.parent = Storage.transform;
		}
		if (TierNumber == 6)
		{
			HHOGUI.Candies -= LootCosts[LootInTier6[RandomNumber]];
			SI = UnityEngine.Object.Instantiate(EmptyLoot, Spawn.position, Spawn.rotation) as GameObject;
			SI.name = LootInTier6[RandomNumber].ToString();
			SI.transform.parent = Storage.transform;
		}
	}
}
