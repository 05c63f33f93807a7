/*
 * Moves the player between a room and the shop. A door with EnterShop set hides the shop at start;
 * near it the key at binding index 5 records the door's root as the last room left, shows the shop
 * and hides that room. A door with EnterShop cleared does the reverse, using the room stored by
 * the entering door. Both set the shared flags for ally teleport and the fade, and spawn the Audio
 * object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LANRAVANShopDoor : MonoBehaviour
{
	public GameObject CurrentRoom;
	public Transform Player;
	public GameObject Q;
	public static GameObject ZombosShop;
	public bool EnterShop;
	public GameObject Shop;
	public GameObject Audio;

	public LANRAVANShopDoor()
	{
		EnterShop = true;
	}

	public virtual IEnumerator Start()
	{
		// Start resumes on a later frame after the 0.01 second wait, so the shop lookup runs after
		// other objects have had a frame.
		Player = GameObject.FindWithTag("Player").transform;
		yield return new WaitForSeconds(0.01f);
		if (EnterShop)
		{
			// The shop is found by the clone name "ZS(Clone)"; once hidden it is no longer found, and
			// the doors keep the one found last.
			ZombosShop = GameObject.Find("ZS(Clone)") ?? ZombosShop;
			ZombosShop.active = false;
		}
	}

	public virtual void Update()
	{
		if (EnterShop)
		{
			if (!(Vector3.Distance(transform.position, Player.transform.position) >= 1))
			{
				if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
				{
					LANRAVANGeneralCommands.TeleportAllies = true;
					LANRAVANDoorCommand.InShop = true;
					LANRAVANController.DoorFade = true;
					UnityEngine.Object.Instantiate(Audio);
					LANRAVANDoorCommand.InHallway = false;
					CurrentRoom = transform.root.gameObject;
					// The exit door reads this to know which room to turn back on.
					LANRAVANDoorCommand.LastRoomLeft = CurrentRoom;
					ZombosShop.active = true;
					// This deactivates the door's own root, so this script stops running until the
					// room is turned back on.
					CurrentRoom.active = false;
				}
				// Q is the prompt shown within 1 unit.
				Q.active = true;
			}
			else
			{
				Q.active = false;
			}
		}
		else
		{
			if (!(Vector3.Distance(transform.position, Player.transform.position) >= 1))
			{
				if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
				{
					LANRAVANGeneralCommands.TeleportAllies = true;
					LANRAVANDoorCommand.InShop = false;
					LANRAVANController.DoorFade = true;
					UnityEngine.Object.Instantiate(Audio);
					LANRAVANDoorCommand.InHallway = true;
					LANRAVANDoorCommand.LastRoomLeft.active = true;
					Shop.active = false;
				}
				Q.active = true;
			}
			else
			{
				Q.active = false;
			}
		}
	}
}
