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

	public virtual IEnumerator CheckHallway()
	{
		yield return new WaitForSeconds(0.25f);

		if (LANRAVANGeneralCommands.EndlessMode == 1)
		{
			Vector3 which;
			float x;
			x = -2;
			which = Player.transform.position;
			which.x = x;
			Player.transform.position = which;

			Vector3 dur;
			float z;
			z = 0.5f;
			dur = Player.transform.position;
			dur.y = z;
			Player.transform.position = dur;
			CurrentHall = IO;
			CheckingHallway = false;
		}
		
		else
		{
			if (CurrentHall == null)
			{
				IO = Instantiate(NextRoomToSpawn);
				Vector3 y;
				float x;
				x = 0;
				y = IO.transform.position;
				y.x = x;
				IO.transform.position = y;

				Vector3 yo;
				float z;
				z = 0.8682469f;
				yo = IO.transform.position;
				yo.z = z;
				IO.transform.position = yo;

				Vector3 wtf;
				float fuck;
				fuck = XPosition;
				wtf = Player.transform.position;
				wtf.x = fuck;
				Player.transform.position = wtf;
				Vector3 youdown;
				float fine;
				fine = 0.5f;
				youdown = Player.transform.position;
				youdown.y = fine;
				Player.transform.position = youdown;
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
		
		if (Check)
		{
			if (LANRAVANGeneralCommands.EndlessMode == 1)
			{
				Debug.Log("WHERE??");
				Vector3 which;
				float a;
				a = -2;
				which = Player.transform.position;
				which.x = a;
				Player.transform.position = which;

				Vector3 dur;
				float z;
				z = 0.5f;
				dur = Player.transform.position;
				dur.y = z;
				Player.transform.position = dur;
				CurrentHall = IO;
				CheckingHallway = false;
			}
			
			else
			{
				Vector3 position;
				float y;
				y = XPosition;
				position = Player.transform.position;
				position.x = y;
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
