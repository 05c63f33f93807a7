/*
 * Builds a hallway tile by tile: each step spawns one object at a SpawnTransform, parents it to
 * CurrentRoom, moves 2 units along x and rerolls, until TilesToComplete tiles are done and the
 * generator destroys itself. Update alternates two flags: CommandFunction spawns and starts
 * PerantIt, which sets Move after 0.01 s, and Move advances and sets CommandFunction again.
 * RNumber[0] picks a ground object, painting or side door, every fourth tile gets a torch, and
 * tile 15 can hold the shop.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class LANRAVANLvlGenerator : MonoBehaviour
{
	public GameObject[] GroundObjects;
	public GameObject[] Paintings;
	public Transform[] SpawnTransform;
	public int[] RNumber;
	public bool CommandFunction;
	public bool Move;
	public int TilesDone;
	public GameObject IO;
	public GameObject CurrentRoom;
	public int TorchReset;
	public GameObject[] Torch;
	public GameObject ShopDoor;
	public bool SpawnShop;
	public GameObject ZomboShop;
	public int MaxSideDoors;
	private int SideDoorsCreated;
	public GameObject[] SideDoor;
	/// <summary>
	/// Cooldown before another side door may appear; starting at 3, it keeps the first three
	/// non-torch tiles from getting one.
	/// </summary>
	private int DoorDistanceReset;
	public int TilesToComplete;
	private int RandomNumber2;
	private bool SpawnedCrypto;
	public LANRAVANLvlGenerator()
	{
		CommandFunction = true;
		TorchReset = 3;
		MaxSideDoors = 2;
		DoorDistanceReset = 3;
		TilesToComplete = 28;
	}

	public virtual void Start()
	{
		// Integer Range excludes the maximum, so RNumber[0] runs from 0 to 8 and RandomNumber2
		// from 0 to 14.
		RNumber[0] = UnityEngine.Random.Range(0, 9);
	}

	public virtual void Update()
	{
		if (TilesDone < TilesToComplete)
		{
			if (Move)
			{
				TorchReset++;
				TilesDone++;
				Move = false;
				Vector3 position = transform.position;
				position.x += 2;
				transform.position = position;
				RNumber[0] = UnityEngine.Random.Range(0, 9);
				RandomNumber2 = UnityEngine.Random.Range(0, 15);
				CommandFunction = true;
			}
			if (CommandFunction)
			{
				// Any existing ZS(Clone) is destroyed first, so only one shop instance remains.
				if (TilesDone == 15 && SpawnShop)
				{
					GameObject oldShop = GameObject.Find("ZS(Clone)");
					Destroy(oldShop);
					Instantiate(ZomboShop);
					IO = (GameObject)Instantiate(ShopDoor, SpawnTransform[0].position, SpawnTransform[0].rotation);
					CommandFunction = false;
					StartCoroutine(PerantIt());
				}
				else
				{
					// TorchReset starts at 3 and rises on each Move, so the first advanced tile
					// reaches 4 and gets a torch, the counter resets to 0, and every fourth tile
					// after that gets one too.
					if (TorchReset < 4)
					{
						// Values 0, 1 and 7 choose a ground object, 2 to 5 a painting and 6 a side
						// door; 8 matches no branch and spawns nothing new.
						if (RNumber[0] == 0 || RNumber[0] == 1 || RNumber[0] == 7)
						{
							RNumber[1] = UnityEngine.Random.Range(0, GroundObjects.Length);
						}
						if (RNumber[0] == 2 || RNumber[0] == 3 || RNumber[0] == 4 || RNumber[0] == 5)
						{
							RNumber[1] = UnityEngine.Random.Range(0, Paintings.Length);
						}
						if (RNumber[0] == 6)
						{
							RNumber[1] = UnityEngine.Random.Range(0, SideDoor.Length);
						}
						if (RNumber[0] == 0 || RNumber[0] == 1 || RNumber[0] == 7)
						{
							IO = (GameObject)Instantiate(GroundObjects[RNumber[1]], SpawnTransform[0].position, SpawnTransform[0].rotation);
						}
						if (RNumber[0] == 2 || RNumber[0] == 3 || RNumber[0] == 4 || RNumber[0] == 5)
						{
							IO = (GameObject)Instantiate(Paintings[RNumber[1]], SpawnTransform[1].position, SpawnTransform[1].rotation);
						}
						// After a door the cooldown is set to 4 and at once lowered to 3 below,
						// which blocks the next three non-torch tiles.
						if (RNumber[0] == 6 && SideDoorsCreated < MaxSideDoors && DoorDistanceReset < 1)
						{
							SideDoorsCreated++;
							DoorDistanceReset = 4;
							// When RandomNumber2 is 0 (1 chance in 15), the crypto shop takes the
							// side door's place, at most once per generator.
							if (RandomNumber2 == 0 && !SpawnedCrypto)
							{
								SpawnedCrypto = true;
								IO = (GameObject)Instantiate(LANRAVANGeneralCommands.StaticCryptoShop, SpawnTransform[0].position, SpawnTransform[0].rotation);
							}
							else
							{
								IO = (GameObject)Instantiate(SideDoor[RNumber[1]], SpawnTransform[0].position, SpawnTransform[0].rotation);
							}
						}
						if (DoorDistanceReset > 0)
						{
							DoorDistanceReset--;
						}
						CommandFunction = false;
						StartCoroutine(PerantIt());
					}
					else
					{
						TorchReset = 0;
						// Torch needs at least nine entries, since RNumber[0] can be as high as 8.
						IO = (GameObject)Instantiate(Torch[RNumber[0]], SpawnTransform[1].position, SpawnTransform[1].rotation);
						StartCoroutine(PerantIt());
						CommandFunction = false;
					}
				}
			}
		}
		else
		{
			// Update keeps running until the destroy takes effect, so this coroutine may be
			// started on several frames.
			StartCoroutine(DestroyIt());
		}
	}

	public virtual IEnumerator PerantIt()
	{
		yield return new WaitForSeconds(0.01f);
		// Setting Move here is what lets Update go on to the next tile.
		IO.transform.parent = CurrentRoom.transform;
		Move = true;
	}

	public virtual IEnumerator DestroyIt()
	{
		yield return new WaitForSeconds(0.03f);
		Destroy(gameObject);
	}
}
