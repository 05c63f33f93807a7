/*
 * Teleports this object along the x axis. Start waits 2 seconds and then sets Reset; Update starts
 * ResetSpawn each time Reset is set, and ResetSpawn sets it again after 2.25 seconds, so a jump is
 * tried on that interval. A jump is accepted only inside the XPositions bounds and away from the
 * player, and it leaves Particles at the new spot and Shadow at the old one, both under Storage.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LANRAVANSpawnerAI : MonoBehaviour
{
	public int[] XPositions;
	public GameObject Particles;
	private GameObject II;
	private Transform Storage;
	private Transform Player;
	private bool Reset;
	public Vector3 SpawnPosition;
	public GameObject Shadow;

	public virtual IEnumerator Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
		yield return new WaitForSeconds(2f);
		Reset = true;
	}

	public virtual void Update()
	{
		Storage = GameObject.FindWithTag("Storage").transform;
		if (Reset)
		{
			// Cleared before starting the coroutine so each cycle runs only one ResetSpawn.
			Reset = false;
			StartCoroutine_Auto(ResetSpawn());
		}
	}

	public virtual IEnumerator ResetSpawn()
	{
		SpawnPosition = transform.position;
		// Picks x within 8 units either way and fixes y at 2; z stays as it was.
		SpawnPosition.x = UnityEngine.Random.Range(transform.position.x - 8, transform.position.x + 8);
		SpawnPosition.y = 2;
		// Requires XPositions[0] < x < XPositions[1], more than 4.5 units from the player and more
		// than 2 from the current position; otherwise it stays put and tries again next cycle.
		if (!(SpawnPosition.x >= XPositions[1]) && !(SpawnPosition.x <= XPositions[0]) && !(Vector3.Distance(SpawnPosition, Player.transform.position) <= 4.5f) && !(Vector3.Distance(SpawnPosition, transform.position) <= 2))
		{
			II = UnityEngine.Object.Instantiate(Particles, SpawnPosition, transform.rotation) as GameObject;
			II.transform.parent = Storage.transform;
			II = UnityEngine.Object.Instantiate(Shadow, transform.position, transform.rotation) as GameObject;
			II.transform.parent = Storage.transform;
			transform.position = SpawnPosition;
		}
		yield return new WaitForSeconds(2.25f);
		Reset = true;
	}
}
