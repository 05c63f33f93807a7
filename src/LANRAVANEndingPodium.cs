/*
 * Handles the end-of-run podium. A prompt shows when the player stands within 2.25 units, and
 * pressing the bound key hides the GUI and starts ExitOut once. ExitOut awards unlockable points
 * based on stages cleared and difficulty, then shows the matching number. After timed waits it
 * pins the player, raises the save flag, clears the boss room and loads the main menu. The
 * final-boss variant adds an extra development-text step.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LANRAVANEndingPodium : MonoBehaviour
{
	
	
	public Transform Player;
	bool Exited;
	public GameObject NText;
	public bool FinalBossDoor;
	public GameObject BossRoom;
	bool StaticPlayer;
	
	public void  Start (){
		
		Player = GameObject.FindWithTag("Player").transform;
		
		
		
	}
	
	
	public void  Update (){
		// Once ExitOut sets StaticPlayer, the player is held at x -1, y 0 every frame.
		if(StaticPlayer == true){
			
			Vector3 playerPosition = Player.position;
			playerPosition.x = -1;
			Player.position = playerPosition;
			
			playerPosition = Player.position;
			playerPosition.y = 0;
			Player.position = playerPosition;
			
		}
		
		
		// The prompt hides when the player is 2.25 or more units away or once the exit has begun.
		// Exited also stops the key from starting ExitOut a second time.
		if(Vector3.Distance(transform.position, Player.position) >= 2.25f || Exited){
			
			
			
			NText.active = false;
			
		}else{
			
			
			
			NText.active = true;
			
			
			// The exit key is entry 5 of the shared key bindings, converted to a key name.
			if (Input.GetKeyDown((LANRAVANKeyBindings.StaticKeyBindings[5]).ToString()) ){
				
				LANRAVANController.Pathetic = true;
				
				HHOGUI.ShowGUI = false;
				
				Exited = true;
				StartCoroutine( ExitOut() );
				
				
			}
			
			
			
		}
		
		
		
	}
	
	public IEnumerator  ExitOut (){
		
		
		// Under 12 stages, difficulties 0 to 3 give 1, 2, 3 or 5 points; at 12 or more they give
		// three times that: 3, 6, 9 or 15. The NumberAmount index follows the value awarded, so
		// index 2 shows 3 points on both paths. A difficulty outside 0 to 3 awards nothing.
		if(LANRAVANDoorCommand.StagesGoneThrough < 12){
			if(LANRAVANGeneralCommands.GameDifficulty == 0){
				LANRAVANGeneralCommands.UnlockablePoints += 1;
				
				LANRAVANEndingCommand.NumberAmount[0].active = true;
				
			}
			if(LANRAVANGeneralCommands.GameDifficulty == 1){
				LANRAVANGeneralCommands.UnlockablePoints += 2;
				
				LANRAVANEndingCommand.NumberAmount[1].active = true;
				
			}
			if(LANRAVANGeneralCommands.GameDifficulty == 2){
				LANRAVANGeneralCommands.UnlockablePoints += 3;
				
				LANRAVANEndingCommand.NumberAmount[2].active = true;
				
			}
			if(LANRAVANGeneralCommands.GameDifficulty == 3){
				LANRAVANGeneralCommands.UnlockablePoints += 5;
				
				LANRAVANEndingCommand.NumberAmount[3].active = true;
				
			}
			
			
		}
		
		if(LANRAVANDoorCommand.StagesGoneThrough >= 12){
			
			if(LANRAVANGeneralCommands.GameDifficulty == 0){
				LANRAVANGeneralCommands.UnlockablePoints += 3;
				
				LANRAVANEndingCommand.NumberAmount[2].active = true;
				
			}
			if(LANRAVANGeneralCommands.GameDifficulty == 1){
				LANRAVANGeneralCommands.UnlockablePoints += 6;
				
				LANRAVANEndingCommand.NumberAmount[4].active = true;
				
			}
			if(LANRAVANGeneralCommands.GameDifficulty == 2){
				LANRAVANGeneralCommands.UnlockablePoints += 9;
				
				LANRAVANEndingCommand.NumberAmount[5].active = true;
				
			}
			if(LANRAVANGeneralCommands.GameDifficulty == 3){
				LANRAVANGeneralCommands.UnlockablePoints += 15;
				
				LANRAVANEndingCommand.NumberAmount[6].active = true;
				
			}
			
			
			
		}
		
		LANRAVANEndingCommand.Text1.active = true;
		
		// A loaded game is flagged for deletion here, before the save flag is raised later in this
		// coroutine.
		if(LANRAVANGeneralCommands.CurrentGameIsLoaded == true){
			
			
			LANRAVANGeneralCommands.DeleteCurrentFile = true;
			
		}
		
		
		
		// The normal door waits 5.5 s, pins the player, then after 0.1 s saves and shows Text2,
		// and after another 2.5 s clears the room and loads the menu. The final-boss branch adds
		// 3.5 s of development text before saving.
		if(!FinalBossDoor){
			yield  return new WaitForSeconds ((5.5f));
		
		StaticPlayer = true;
		
		yield  return new WaitForSeconds ((0.1f));
		
		LANRAVANGeneralCommands.SaveCurrentFunctions = true;
		
		
		LANRAVANEndingCommand.Text2.active = true;
		
		
		
		yield  return new WaitForSeconds ((2.5f));
		
		LANRAVANBossBattle.DestroyRoom = true;
		
		
		LANRAVANController.Pathetic = false;
		
		
		HHOGUI.ShowGUI = true;
		
		Application.LoadLevel ("LANRAVAN-MainMenu");
		
		
		}else{
			
			
			yield  return new WaitForSeconds ((5.5f));
			
			StaticPlayer = true;
			
			yield  return new WaitForSeconds ((0.1f));
			
			LANRAVANEndingCommand.DevelopmentText.active = true;
			
			
			yield  return new WaitForSeconds ((3.5f));
			
			LANRAVANEndingCommand.DevelopmentText.active = false;
			
			LANRAVANGeneralCommands.SaveCurrentFunctions = true;
			
			
			LANRAVANEndingCommand.Text2.active = true;
			
			
			
			yield  return new WaitForSeconds ((2.5f));
			
			LANRAVANBossBattle.DestroyRoom = true;
			
			yield  return new WaitForSeconds ((0.01f));
			
			LANRAVANController.Pathetic = false;
			
			
			HHOGUI.ShowGUI = true;
			
			Application.LoadLevel ("LANRAVAN-MainMenu");
			
			
			
			
		}
		
		
		
	}
}
