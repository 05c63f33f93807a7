/*
 * Keeps the shared run progress in static fields that door and room scripts read and write. Each
 * frame, Update maps StagesGoneThrough to the prefab for the next hall and the x where the player
 * should stand. Those halls are standard halls, shop halls, boss rooms picked from pairs, then the
 * final crypto stages. When no hall exists after stage 0, CheckHallway instantiates
 * NextRoomToSpawn and places the player. Enabling the object sets Check after 0.2 s, which snaps
 * the player to XPosition on the next Update.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LANRAVANDoorCommand : MonoBehaviour
{
	[NonSerialized]
	public static GameObject LastRoomLeft;
	[NonSerialized]
	public static GameObject NextRoomToSpawn;
	[NonSerialized]
	public static int StagesGoneThrough;
	[NonSerialized]
	public static Transform Spawn;
	[NonSerialized]
	public static bool InShop;
	[NonSerialized]
	public static bool InHallway = true;
	[NonSerialized]
	public static bool Check;
	[NonSerialized]
	public static int PlayerHallX;
	private Transform Player;
	[NonSerialized]
	public static bool InsideBossRoom;
	[NonSerialized]
	public static bool NextRoomIsBoss;
	public GameObject[] BossRoom;
	public GameObject[] StandardHall;
	public GameObject[] ShopHall;
	public GameObject[] CryptoStages;
	[NonSerialized]
	public static float XPosition = -32;
	private bool DontCheckASec = true;
	private bool CheckingHallway;
	[NonSerialized]
	public static GameObject CurrentHall;
	private GameObject IO;

	public virtual IEnumerator Start()
	{
		Player = GameObject.FindWithTag("Player").transform;

		// A loaded game keeps the shop, boss-room and stage values it already holds; only a new
		// game resets them.
		if (!LANRAVANGeneralCommands.CurrentGameIsLoaded)
		{
			InShop = false;
			InsideBossRoom = false;
		}

		if (!LANRAVANGeneralCommands.CurrentGameIsLoaded)
		{
			StagesGoneThrough = 0;
		}

		int Boss1 = UnityEngine.Random.Range(0, 2);
		int Boss2 = UnityEngine.Random.Range(0, 2);
		yield return new WaitForSeconds(0.1f);
		Player = GameObject.FindWithTag("Player").transform;
	}

	void OnEnable()
	{
		StartCoroutine(Reset());
	}

	public virtual IEnumerator Reset()
	{
		yield return new WaitForSeconds(0.2f);
		Check = true;
		DontCheckASec = false;
		Player = GameObject.FindWithTag("Player").transform;
	}

	/// <summary>
	/// Update sets CheckingHallway before starting this, so only one check runs at a time; every
	/// path clears the flag again.
	/// </summary>
	public virtual IEnumerator CheckHallway()
	{
		yield return new WaitForSeconds(0.25f);

		// In endless mode no hall is built: the player goes to x = -2, y = 0.5 and CurrentHall
		// takes whatever IO last held.
		if (LANRAVANGeneralCommands.EndlessMode == 1)
		{
			Vector3 position = Player.transform.position;
			position.x = -2;
			Player.transform.position = position;

			position = Player.transform.position;
			position.y = 0.5f;
			Player.transform.position = position;
			CurrentHall = IO;
			CheckingHallway = false;
		}
		
		else
		{
			// CurrentHall is tested again after the delay; if it was set meanwhile, only the flag
			// is cleared.
			if (CurrentHall == null)
			{
				IO = Instantiate(NextRoomToSpawn);
				Vector3 position = IO.transform.position;
				position.x = 0;
				IO.transform.position = position;

				position = IO.transform.position;
				// The new hall sits at x = 0 with a fixed z, and the player is placed at XPosition
				// with height 0.5.
				position.z = 0.8682469f;
				IO.transform.position = position;

				position = Player.transform.position;
				position.x = XPosition;
				Player.transform.position = position;
				position = Player.transform.position;
				position.y = 0.5f;
				Player.transform.position = position;
				CurrentHall = IO;
				CheckingHallway = false;
			}
			
			else
			{
				CheckingHallway = false;
			}
		}
	}

	public virtual void Update()
	{

		if (StagesGoneThrough > 0 && CurrentHall == null && CheckingHallway == false)
		{
			CheckingHallway = true;
			StartCoroutine(CheckHallway());
		}
		
		if (!DontCheckASec)
		{}
		
		if (StagesGoneThrough == 0 || StagesGoneThrough == 1)
		{
			InsideBossRoom = false;
			NextRoomToSpawn = StandardHall[0];
			XPosition = -32;
		}

		// Stage 5 also matches the shop block below, which runs later and replaces NextRoomToSpawn
		// with ShopHall[1], so only stage 4 keeps StandardHall[1].
		if (StagesGoneThrough == 4 || StagesGoneThrough == 5)
		{
			InsideBossRoom = false;
			NextRoomToSpawn = StandardHall[1];
			XPosition = -32;
		}

		if (StagesGoneThrough == 7 || StagesGoneThrough == 8)
		{
			InsideBossRoom = false;
			NextRoomToSpawn = StandardHall[2];
			XPosition = -32;
		}

		// Shop stages start BossRoomThing, which sets NextRoomIsBoss 0.05 s later. A new coroutine
		// starts on every frame the stage stays here, and InsideBossRoom keeps its previous value.
		if (StagesGoneThrough == 2)
		{
			StartCoroutine(BossRoomThing());
			NextRoomToSpawn = ShopHall[0];
			XPosition = -32;
		}

		if (StagesGoneThrough == 5)
		{
			StartCoroutine(BossRoomThing());
			NextRoomToSpawn = ShopHall[1];
			XPosition = -32;
		}

		if (StagesGoneThrough == 9)
		{
			StartCoroutine(BossRoomThing());
			NextRoomToSpawn = ShopHall[2];
			XPosition = -32;
		}

		if (StagesGoneThrough == 3)
		{
			// The upper bound is excluded, so this picks BossRoom[0] or [1], rerolled each frame
			// while the stage is 3. Boss stages clear NextRoomIsBoss and use spawn x -9.
			NextRoomToSpawn = BossRoom[UnityEngine.Random.Range(0, 2)];
			NextRoomIsBoss = false;
			InsideBossRoom = true;
			XPosition = -9;
		}

		if (StagesGoneThrough == 6)
		{
			NextRoomToSpawn = BossRoom[UnityEngine.Random.Range(2, 4)];
			NextRoomIsBoss = false;
			InsideBossRoom = true;
			XPosition = -9;
		}

		if (StagesGoneThrough == 10)
		{
			NextRoomToSpawn = BossRoom[4];
			NextRoomIsBoss = false;
			InsideBossRoom = true;
			XPosition = -9;
		}

		//Stage 2
		if (StagesGoneThrough == 11 || StagesGoneThrough == 12)
		{
			// The second group repeats the first pattern for stages 11 to 22, with boss stages
			// spawning the player at x -12.
			InsideBossRoom = false;
			NextRoomToSpawn = StandardHall[3];
			XPosition = -32;
		}

		if (StagesGoneThrough == 15 || StagesGoneThrough == 16)
		{
			InsideBossRoom = false;
			NextRoomToSpawn = StandardHall[4];
			XPosition = -32;
		}

		if (StagesGoneThrough == 19 || StagesGoneThrough == 20)
		{
			InsideBossRoom = false;
			NextRoomToSpawn = StandardHall[5];
			XPosition = -32;
		}

		if (StagesGoneThrough == 13)
		{
			StartCoroutine(BossRoomThing());
			NextRoomToSpawn = ShopHall[3];
			XPosition = -32;
		}

		if (StagesGoneThrough == 17)
		{
			StartCoroutine(BossRoomThing());
			NextRoomToSpawn = ShopHall[4];
			XPosition = -32;
		}

		if (StagesGoneThrough == 21)
		{
			StartCoroutine(BossRoomThing());
			NextRoomToSpawn = ShopHall[5];
			XPosition = -32;
		}

		if (StagesGoneThrough == 14)
		{
			NextRoomToSpawn = BossRoom[UnityEngine.Random.Range(5, 7)];
			NextRoomIsBoss = false;
			InsideBossRoom = true;
			XPosition = -12;
		}

		if (StagesGoneThrough == 18)
		{
			NextRoomToSpawn = BossRoom[UnityEngine.Random.Range(7, 9)];
			NextRoomIsBoss = false;
			InsideBossRoom = true;
			XPosition = -12;
		}

		if (StagesGoneThrough == 22)
		{
			NextRoomToSpawn = BossRoom[9];
			NextRoomIsBoss = false;
			InsideBossRoom = true;
			XPosition = -12;
		}

		//Final Stage

		if (StagesGoneThrough == 23)
		{
			// Stages 24 and 25 leave InsideBossRoom unchanged, and a stage above 26 matches
			// nothing, so all values stay as last set.
			InsideBossRoom = false;
			NextRoomToSpawn = CryptoStages[0];
			XPosition = -32;
		}

		if (StagesGoneThrough == 24)
		{
			NextRoomToSpawn = CryptoStages[1];
			XPosition = -32;
		}

		if (StagesGoneThrough == 25)
		{
			NextRoomToSpawn = CryptoStages[2];
			StartCoroutine(BossRoomThing());
			XPosition = -32;
		}

		if (StagesGoneThrough == 26)
		{
			NextRoomToSpawn = CryptoStages[3];
			NextRoomIsBoss = false;
			InsideBossRoom = true;
			XPosition = -9;
		}
		
		// Check is consumed once: Reset sets it, and the end of this block clears it.
		if (Check)
		{
			if (LANRAVANGeneralCommands.EndlessMode == 1)
			{
				Debug.Log("WHERE??");
				Vector3 position = Player.transform.position;
				position.x = -2;
				Player.transform.position = position;

				position = Player.transform.position;
				position.y = 0.5f;
				Player.transform.position = position;
				CurrentHall = IO;
				CheckingHallway = false;
			}
			
			else
			{
				Vector3 position = Player.transform.position;
				position.x = XPosition;
				Player.transform.position = position;
			}

			Check = false;
		}
	}
	
	public virtual IEnumerator BossRoomThing()
	{
		yield return new WaitForSeconds(0.05f);
		NextRoomIsBoss = true;
	}
}
