/*
 * An enemy spawn point. Start tags it "Enemy" and turns ChanceToSpawn into a roll; a roll of 2 or
 * more removes the spawner on its first Update. Otherwise the first player approach within 12
 * units spawns a random Enemy prefab under Storage, or, with MustCrossFirst, the spawn waits until
 * the player has come that close and then moved away again. The spawner destroys itself after
 * spawning.
 */
using UnityEngine;

[System.Serializable]
public class LANRAVANSpawn : MonoBehaviour
{
	private Transform Player;
	public GameObject[] Enemy;
	/// <summary>
	/// Exclusive upper bound for the roll; the default 2 gives 0 or 1, both under 2, so it always
	/// spawns, while 4 gives 0 to 3 and spawns half the time.
	/// </summary>
	public int ChanceToSpawn;
	public bool MustCrossFirst;
	/// <summary>
	/// Records that the player has come within 12 units, for the MustCrossFirst case.
	/// </summary>
	private bool Entered;
	public Transform Storage;
	private GameObject IO;

	public LANRAVANSpawn()
	{
		ChanceToSpawn = 2;
	}

	/// <summary>
	/// Tagging itself "Enemy" makes the spawner count in Enemy tag lookups such as the one in
	/// LANRAVANTutZS.
	/// </summary>
	public virtual void Start()
	{
		transform.tag = "Enemy";
		ChanceToSpawn = UnityEngine.Random.Range(0, ChanceToSpawn);
		Player = GameObject.FindWithTag("Player").transform;
		Storage = GameObject.FindWithTag("Storage").transform;
	}

	public virtual void OnAwake()
	{
		Storage = GameObject.FindWithTag("Storage").transform;
	}

	public virtual void Update()
	{
		Storage = GameObject.FindWithTag("Storage").transform;
		if (ChanceToSpawn < 2)
		{
			if (!(Vector3.Distance(transform.position, Player.transform.position) >= 12))
			{
				Entered = true;
				if (!MustCrossFirst)
				{
					IO = UnityEngine.Object.Instantiate(Enemy[UnityEngine.Random.Range(0, Enemy.Length)], transform.position, transform.rotation) as GameObject;
					IO.transform.parent = Storage.transform;
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			// Needs the player beyond 12 units after Entered was set on an earlier frame.
			if (!(Vector3.Distance(transform.position, Player.transform.position) <= 12) && MustCrossFirst && Entered)
			{
				IO = UnityEngine.Object.Instantiate(Enemy[UnityEngine.Random.Range(0, Enemy.Length)], transform.position, transform.rotation) as GameObject;
				IO.transform.parent = Storage.transform;
				UnityEngine.Object.Destroy(gameObject);
			}
		}
		else
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
