/*
 * Controls a room's exit door. While any object tagged Enemy exists it shows Textures[1], or [3]
 * before a boss room; once none remain it shows [0] or [2], and a player within 2 units can press
 * the slot-5 key. A normal door starts a fade, plays audio, counts a stage and runs Entered, which
 * heals by difficulty, destroys this room's root and spawns the next room. A basement hatch needs
 * BasementsUnlocked equal to 1; when it is 0, the first press shows Crypto and swaps in the hatch
 * texture.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class LANRAVANLastDoor : MonoBehaviour
{
	public GameObject CurrentRoom;
	public Transform Player;
	public GameObject Q;
	public GameObject IO;
	public GameObject[] Enemys;
	public GameObject Door;
	public Texture[] Textures;
	public GameObject Audio;
	/// <summary>
	/// Set once the door is used or the hatch is shown, so that Update stops resetting the door
	/// texture.
	/// </summary>
	private bool CantChangeTexture;
	public bool BasementHatch;
	public Texture HatchTexture;
	public GameObject Crypto;
	public virtual void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
		if (!LANRAVANDoorCommand.NextRoomIsBoss)
		{
			Door.GetComponent<Renderer>().material.mainTexture = Textures[1];
		}
		else
		{
			Door.GetComponent<Renderer>().material.mainTexture = Textures[3];
		}
	}

	public virtual void Update()
	{
		// The search runs every frame, so the door reacts on the frame after the last enemy is
		// gone.
		Enemys = GameObject.FindGameObjectsWithTag("Enemy");
		if (Enemys.Length < 1)
		{
			if (!CantChangeTexture)
			{
				if (!LANRAVANDoorCommand.NextRoomIsBoss)
				{
					Door.GetComponent<Renderer>().material.mainTexture = Textures[0];
				}
				else
				{
					Door.GetComponent<Renderer>().material.mainTexture = Textures[2];
				}
			}
			if (Vector3.Distance(transform.position, Player.transform.position) < 2)
			{
				if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
				{
					if (BasementHatch)
					{
						// Crypto must be inactive here, so presses do nothing while the shown
						// Crypto stays active.
						if (LANRAVANGeneralCommands.BasementsUnlocked == 1 && !Crypto.active)
						{
							LANRAVANController.DoorFade = true;
							Instantiate(Audio);
							CantChangeTexture = true;
							LANRAVANDoorCommand.StagesGoneThrough++;
							StartCoroutine(Entered());
						}
						else
						{
							if (LANRAVANGeneralCommands.BasementsUnlocked == 0 && BasementHatch && !Crypto.active)
							{
								Crypto.active = true;
								CantChangeTexture = true;
								Door.GetComponent<Renderer>().material.mainTexture = HatchTexture;
							}
						}
					}
					else
					{
						LANRAVANController.DoorFade = true;
						Instantiate(Audio);
						CantChangeTexture = true;
						LANRAVANDoorCommand.StagesGoneThrough++;
						StartCoroutine(Entered());
					}
				}
				// The prompt Q is hidden while Crypto is showing for a hatch with
				// BasementsUnlocked at 0; otherwise it shows whenever the player is in range.
				if (LANRAVANGeneralCommands.BasementsUnlocked == 0 && BasementHatch)
				{
					if (Crypto.active)
					{
						Q.active = false;
					}
					else
					{
						Q.active = true;
					}
				}
				else
				{
					Q.active = true;
				}
			}
			else
			{
				Q.active = false;
			}
		}
		else
		{
			if (!CantChangeTexture)
			{
				if (!LANRAVANDoorCommand.NextRoomIsBoss)
				{
					Door.GetComponent<Renderer>().material.mainTexture = Textures[1];
				}
				else
				{
					Door.GetComponent<Renderer>().material.mainTexture = Textures[3];
				}
			}
		}
	}

	public virtual IEnumerator Entered()
	{
		yield return new WaitForSeconds(0.15f);
		// Healing is 5 hearts for difficulty 0 or 1, 4 for difficulty 2 and 3 for difficulty 3,
		// plus TotalBuffs[2]; difficulty 2 with a buff of 1 adds 5. Any other difficulty value
		// adds nothing.
		if (LANRAVANGeneralCommands.GameDifficulty == 0 || LANRAVANGeneralCommands.GameDifficulty == 1)
		{
			HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (5 + LANRAVANController.TotalBuffs[2]));
		}
		if (LANRAVANGeneralCommands.GameDifficulty == 2)
		{
			HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (4 + LANRAVANController.TotalBuffs[2]));
		}
		if (LANRAVANGeneralCommands.GameDifficulty == 3)
		{
			HHOGUI.CurrentHearts = (int)(HHOGUI.CurrentHearts + (3 + LANRAVANController.TotalBuffs[2]));
		}
		LANRAVANDoorCommand.Check = true;
		if (!LANRAVANDoorCommand.NextRoomIsBoss)
		{
		}
		else
		{
			LANRAVANDoorCommand.InsideBossRoom = false;
		}
		CurrentRoom = transform.root.gameObject;
		// Destroy takes effect at the end of the frame, so this coroutine still runs to its end
		// after destroying the room that contains it.
		Destroy(CurrentRoom);
		// The new room is placed at x 0 and z 0.8682469, keeping the y of the prefab.
		IO = Instantiate(LANRAVANDoorCommand.NextRoomToSpawn);
		Vector3 position = IO.transform.position;
		position.x = 0;
		IO.transform.position = position;
		position = IO.transform.position;
		position.z = 0.8682469f;
		IO.transform.position = position;
		LANRAVANDoorCommand.CurrentHall = IO;
		LANRAVANGeneralCommands.TeleportAllies = true;
	}
}
