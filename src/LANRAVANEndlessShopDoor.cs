/*
 * Controls the shop door in endless mode. The door texture shows whether it can open. Within 1.5
 * units of an open door, Q moves the player into the shop or back to the room, and a Q prompt
 * shows under the same condition.
 */
using UnityEngine;

[System.Serializable]
public class LANRAVANEndlessShopDoor : MonoBehaviour
{
	
	public GameObject Q;
	
	Transform Player;
	
	public bool CanOpenDoor;
	
	public Texture[] DoorTextures;
	public GameObject DoorTexture;
	
	public bool PlayerExited;
	public bool PlayerEntered;

	public GameObject Shop;
	public GameObject EndlessRoom;

	public AudioClip ShopOpen;
		
	public void  Start (){
		
		Player = GameObject.FindWithTag("Player").transform;
		
		
		
	}
	
	
	public void  Update (){
		
		
		
		if(CanOpenDoor)
			DoorTexture.GetComponent<Renderer>().material.mainTexture = DoorTextures[1];
		else
			DoorTexture.GetComponent<Renderer>().material.mainTexture = DoorTextures[0];
		
		
		if(Vector3.Distance(transform.position, Player.position) < 1.5f && CanOpenDoor){
			
			
			
			if(Input.GetKeyDown("q")){
				
				// Each press alternates between entering and leaving the shop. Leaving closes the
				// door and sets PlayerExited, which the wave spawner reads and clears to start the
				// next wave.
				if(!PlayerEntered){

					
				GetComponent<AudioSource>().PlayOneShot (ShopOpen);
					
					
					LANRAVANController.DoorFade = true;
					
					
					PlayerEntered = true;

					Shop.active = true;
					EndlessRoom.active = false;

					PlayerExited = false;

							
					}else{
					
					

						GetComponent<AudioSource>().PlayOneShot (ShopOpen);

						LANRAVANController.DoorFade = true;
					
					
					CanOpenDoor = false;
					
					PlayerEntered = false;

					
					Shop.active = false;
					EndlessRoom.active = true;
					
					
					PlayerExited = true;
					
					
				}
				
				
			}
			
			
		}
		
		
		if(Vector3.Distance(transform.position, Player.position) < 1.5f && CanOpenDoor){
			
			Q.active = true;
			
		}else{
			
			Q.active = false;
			
		}
		
		
		
	}
}
