/*
 * Handles a door between a hallway and a side room. An entering door creates its room, hidden, at
 * Start. When the player is within 1 unit and presses the key at StaticKeyBindings[5], it grants
 * hearts the first time, fades, moves the player to x = 11 and hides the hallway root. An exit
 * door works only when no Enemy-tagged object remains; it grants the same first-time hearts and
 * returns the player to LANRAVANDoorCommand.PlayerHallX, reactivating LastRoomLeft. The two
 * directions share state through these statics, so an exit door needs an entering door to have set
 * them first.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LANRAVANDoor : MonoBehaviour
{
	public bool EnteringRoom = true;
	public Transform Player;
	public GameObject Q;
	public GameObject SideRoom;
	public GameObject RoomToSpawn;
	public GameObject[] Enemys;
	public Texture[] DoorTexture;
	public GameObject Door;
	public GameObject Audio;
	private int PlayerGoneThrough;

	public virtual void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;

		if (EnteringRoom)
		{
			// The room exists from Start but stays inactive until DOORHELP shows it.
			SideRoom = Instantiate(RoomToSpawn);
			SideRoom.active = false;
		}
	}

	public virtual void Update()
	{
		// Enemy-tagged objects are searched every frame; the count decides whether an exit door is
		// open.
		Enemys = GameObject.FindGameObjectsWithTag("Enemy");

		if (EnteringRoom)
		{
			if (!(Vector3.Distance(transform.position, Player.transform.position) >= 1))
			{
				Q.active = true;

				if (Input.GetKeyDown(Convert.ToString(LANRAVANKeyBindings.StaticKeyBindings[5])))
				{
					// PlayerGoneThrough limits the heart bonus to one per door, but the teleport
					// still happens on every press.
					if (PlayerGoneThrough < 1)
					{
						PlayerGoneThrough++;

						if (LANRAVANGeneralCommands.GameDifficulty == 0)
						{
							// Difficulties 0 and 1 add 3 plus TotalBuffs[2], and 2 and 3 add 2
							// plus the buff, truncated to int; on difficulty 2 with a buff of 1, 3
							// hearts are added. Any other difficulty adds nothing.
							HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (3 + LANRAVANController.TotalBuffs[2]));
						}

						if (LANRAVANGeneralCommands.GameDifficulty == 1)
						{
							HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (3 + LANRAVANController.TotalBuffs[2]));
						}

						if (LANRAVANGeneralCommands.GameDifficulty == 2)
						{
							HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (2 + LANRAVANController.TotalBuffs[2]));
						}

						if (LANRAVANGeneralCommands.GameDifficulty == 3)
						{
							HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (2 + LANRAVANController.TotalBuffs[2]));
						}
					}
					
					LANRAVANGeneralCommands.TeleportAllies = true;
					LANRAVANController.DoorFade = true;
					Instantiate(Audio);
					LANRAVANDoorCommand.InHallway = false;
					StartCoroutine(DOORHELP());
				}
			}
			
			else
			{
				Q.active = false;
			}
		}
		
		else
		{
			// While any Enemy-tagged object remains, the door shows DoorTexture[1] and hides the
			// prompt.
			if (Enemys.Length < 1)
			{
				Door.GetComponent<Renderer>().material.mainTexture = DoorTexture[0];

				if (!(Vector3.Distance(transform.position, Player.transform.position) >= 1))
				{
					Q.active = true;

					if (Input.GetKeyDown(Convert.ToString(LANRAVANKeyBindings.StaticKeyBindings[5])))
					{
						StartCoroutine(GoThroughDoor());
					}
				}
				
				else
				{
					Q.active = false;
				}
			}
			
			else
			{
				Door.GetComponent<Renderer>().material.mainTexture = DoorTexture[1];
				Q.active = false;
			}
		}
	}

	public virtual IEnumerator DOORHELP()
	{
		// The player is moved 0.1 s after Update started the fade.
		yield return new WaitForSeconds(0.1f);
		LANRAVANGeneralCommands.TeleportAllies = true;
		// The hallway root is saved so an exit door can reactivate it, and the door's x, with the
		// fraction cast away, is saved so the player returns beside it.
		LANRAVANDoorCommand.LastRoomLeft = transform.root.gameObject;
		LANRAVANDoorCommand.PlayerHallX = (int)(Door.transform.position.x);
		Vector3 position = Player.position;
		position.x = 11;
		Player.position = position;
		SideRoom.active = true;
		LANRAVANDoorCommand.LastRoomLeft.active = false;
	}

	public virtual IEnumerator GoThroughDoor()
	{
		if (PlayerGoneThrough < 1)
		{
			PlayerGoneThrough++;

			if (LANRAVANGeneralCommands.GameDifficulty == 0)
			{
				HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (3 + LANRAVANController.TotalBuffs[2]));
			}

			if (LANRAVANGeneralCommands.GameDifficulty == 1)
			{
				HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (3 + LANRAVANController.TotalBuffs[2]));
			}

			if (LANRAVANGeneralCommands.GameDifficulty == 2)
			{
				HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (2 + LANRAVANController.TotalBuffs[2]));
			}

			if (LANRAVANGeneralCommands.GameDifficulty == 3)
			{
				HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (2 + LANRAVANController.TotalBuffs[2]));
			}
		}
		
		LANRAVANController.DoorFade = true;
		yield return new WaitForSeconds(0.1f);
		LANRAVANGeneralCommands.TeleportAllies = true;
		Instantiate(Audio);
		LANRAVANDoorCommand.InHallway = true;
		
		Vector3 position = Player.position;
		position.x = LANRAVANDoorCommand.PlayerHallX;
		Player.position = position;

		// This room is hidden, not destroyed, and the saved hallway is shown again.
		transform.root.gameObject.active = false;
		LANRAVANDoorCommand.LastRoomLeft.active = true;
	}
}
