/*
 * Runs one enemy that rolls its speed, loot outcome and health in Start and then scales them by
 * the shared difficulty and endless-mode settings. Each frame it faces the player, or faces away
 * while GetConfused is running, and walks toward them until it is within 0.35 units horizontally.
 * When it gets close enough and the shared HHOGUI.CanTakeDamage flag allows, it hurts the player
 * and knocks them back. FixedUpdate keeps the enemy bobbing above the ground using raycasts. Once
 * health drops below zero, Death leaves either an item or candy plus particles under Storage and
 * destroys the enemy.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HHOFAI : MonoBehaviour
{
	
	public Transform Player;
	
	
	public GameObject GroupedTextures;
	
	
	public float MoveSpeed = 2;
	
	public bool FacingRight;
	public bool FacingLeft;
	
	public bool CanMoveLeft = true;
	public bool CanMoveRight = true;
	
	
	public float Health = 50;
	
	public float MinStartingHealth = 45;
	public float MaxStartingHealth = 55;

	
	public float DistanceFromGround = 1f;
	
	public bool MoveCloser = true;
	
	public float xDistance;	
	
	
	public Transform[] TraPoint;
	
	public int Damage = 1;
	public int KnockBack = 5;
	
	
	public GameObject LootDrop;
	
	public int CandyGiveAmountMin;
	public int CandyGiveAmountMax;
	
	/// <summary>
	/// Rolled once in Start as 0 to 3, and only 0 lets Death drop LootDrop, so on average one death
	/// in four gives an item instead of candy.
	/// </summary>
	int LootChance;
	
	bool Deathing;
	
	GameObject II;
	
	public string[] IDNumbers;
	
	public GameObject DeathParticles;
	
	public Transform Storage;
	
	public GameObject Candy;
	
	public bool DontDropItem;
	
	public bool AddBar = true;
	
	public bool CanBeConfused = true;
	public bool Confused;
	
	/// <summary>
	/// Does nothing if the enemy is immune or already confused. Otherwise it attaches a question
	/// mark to the enemy and reverses its facing in Update for a random 2 to 6 seconds, then
	/// removes the mark.
	/// </summary>
	public IEnumerator  GetConfused (){
		
		
		
		if(CanBeConfused && !Confused){
			
			Confused = true;
			
			
			SpawnedQuestionMark = (GameObject)Instantiate(LANRAVANGeneralCommands.StaticQuestionMark, transform.position, transform.rotation);
			SpawnedQuestionMark.transform.parent = transform;
			
			yield  return new WaitForSeconds ((Random.Range (2f, 6f)));
			
			Confused = false;
			
			
			Destroy(SpawnedQuestionMark);
			
			
		}
		
		
	}
	
	//Resetting the script.
	public void  OnEnable (){
		
		Confused = false;
		
	}
	
	GameObject SpawnedQuestionMark;
	
	
	public void  Start (){
		
		
		// Varies the speed by up to 0.1 either way, so the default of 2 becomes anything from 1.9
		// to 2.1.
		MoveSpeed = (Random.Range (MoveSpeed -0.1f, MoveSpeed +0.1f));
		
		
		LootChance = (Random.Range (0, 4));
		
		Health = (Random.Range (MinStartingHealth, MaxStartingHealth));
		
		Player = GameObject.FindWithTag("Player").transform;
		
		
		Vector3 groupedPosition = GroupedTextures.transform.position;
		groupedPosition.z = Random.Range (0.1f, 0.4f);
		GroupedTextures.transform.position = groupedPosition;
		
		
		
		
		
		// Difficulty scaling runs after the random rolls. At difficulty 0, 50 health becomes 50 -
		// 50/3 ≈ 33.3 and speed 2 becomes 2 - 2/6.5 ≈ 1.69.
		if(LANRAVANGeneralCommands.GameDifficulty == 0){
			
			
			
			Health -= Health /3;
			
			MoveSpeed -= MoveSpeed/6.5f;
			
			
			
			
		}
		
		
		if(LANRAVANGeneralCommands.GameDifficulty == 2){
			
			
			
			Health += Health /6;
			
			MoveSpeed += MoveSpeed/8;
			
			
			
		}
		
		
		// At difficulty 3, contact damage doubles, 50 health becomes 50 + 10 = 60, and speed 2
		// becomes about 2.29.
		if(LANRAVANGeneralCommands.GameDifficulty == 3){
			
			
			
			Damage *= 2;
			
			Health += Health /5;

			
			MoveSpeed += MoveSpeed/7;
			
			
		}
		
		
		
		
		// The endless-mode cut stacks on the difficulty result, so 60 becomes 60 - 60/3.5 ≈ 42.9.
		if(LANRAVANGeneralCommands.EndlessMode == 1)
			Health -= Health /3.5f;
		
		
		
		
	}
	
	public void  Death (){
		
		
		
		
		
		
		
		// The integer Random.Range excludes its upper bound, so the shared bar gains 1 or 2.
		if(AddBar)
		HHOGUI.BarAdd += (Random.Range (1, 3));
		
		
		
		if(LootChance == 0 && !DontDropItem){
			
			II = (GameObject)Instantiate(LootDrop, this.transform.position, this.transform.rotation);
			
			
			
			// The drop is named with a random entry from IDNumbers, so that array needs at least
			// one entry.
			II.name = IDNumbers[Random.Range(0, IDNumbers.Length)];
							
			II.transform.parent = Storage.transform;
			
		}else{
			
			
			II = (GameObject)Instantiate(Candy, this.transform.position, this.transform.rotation);
			
			
			// The name carries the candy amount as text. The +1 makes the maximum inclusive, so a
			// range of 1 to 3 yields 1, 2 or 3.
			II.name = (Random.Range (CandyGiveAmountMin, CandyGiveAmountMax + 1).ToString());
			
			II.transform.parent = Storage.transform;
			
		}
		
		
				
		II = (GameObject)Instantiate(DeathParticles, this.transform.position, this.transform.rotation);
					
		
		II.transform.parent = Storage.transform;
					
		
		Destroy(this.gameObject);
		
		
		
	}
	
	public void  Update (){
		
		
		
		
		// Storage is looked up here every frame, before Death can be called from this method, so
		// drops attach to the current object tagged Storage.
		Storage = GameObject.FindWithTag("Storage").transform;
		
		
		
		if(Health < 0 &&!Deathing)
			Death();
		
		
		
		if(LANRAVANController.Dead){
			
		
			
			// While the player is dead, this enemy's vertical velocity is forced to 4 every frame,
			// so it keeps rising.
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.y = 4;
			GetComponent<Rigidbody>().velocity = velocity;
			
			
			
			
		}
		
		
		
		
		if(!Confused){
			
			// A positive difference means the enemy is right of the player, so it faces left
			// toward them. The confused branch reverses the test so the enemy faces away.
			if (transform.position.x -Player.position.x > 0){
				FacingRight = false;			
				FacingLeft = true;
			}else{
				FacingLeft = false;			
				FacingRight = true;					
			}
			
			
			
		}else{
			
			if (transform.position.x -Player.position.x < 0){
				FacingRight = false;			
				FacingLeft = true;
			}else{
				FacingLeft = false;			
				FacingRight = true;					
			}
			
			
			
		}
		
		
		
		xDistance =  transform.position.x -Player.position.x;
		
		
		
		
		// Inside 0.35 units horizontally the enemy stops walking. Damage also needs the full
		// distance under 0.5 and the static HHOGUI.CanTakeDamage flag. Clearing that flag stops
		// every HHOFAI from dealing damage until it is set again.
		if(xDistance < 0.35f && xDistance > -0.35f){
			
			
			if(HHOGUI.CanTakeDamage && Vector3.Distance(transform.position, Player.position) < 0.5f){
				
				HHOGUI.CanTakeDamage = false;
				
				
				HHOGUI.TakenDamage = true;
				
				
				HHOGUI.CurrentHearts -= Damage;
				
				
				// Sets the player's vertical speed to KnockBack and pushes them horizontally at
				// KnockBack in the direction the enemy faces.
				if(FacingRight){
					
					Vector3 playerVelocity = Player.GetComponent<Rigidbody>().velocity;
					playerVelocity.y = KnockBack;
					Player.GetComponent<Rigidbody>().velocity = playerVelocity;
					
					
					
					playerVelocity = Player.GetComponent<Rigidbody>().velocity;
					playerVelocity.x = KnockBack;
					Player.GetComponent<Rigidbody>().velocity = playerVelocity;
					
					
				}
				
				if(FacingLeft){
					
					Vector3 playerVelocity = Player.GetComponent<Rigidbody>().velocity;
					playerVelocity.y = KnockBack;
					Player.GetComponent<Rigidbody>().velocity = playerVelocity;
					
					playerVelocity = Player.GetComponent<Rigidbody>().velocity;
					playerVelocity.x = -((KnockBack));
					Player.GetComponent<Rigidbody>().velocity = playerVelocity;
				}
				
			}
			
			
			
			
			MoveCloser = false;
			
			
		}else{
			
			MoveCloser = true;
		}
		
		
		
		// Mirrors the sprite group on x so it matches the facing.
		if(FacingRight)
			GroupedTextures.transform.localScale = new Vector3 ((1), (1), (1));
		
		if(FacingLeft)
			GroupedTextures.transform.localScale = new Vector3 ((-(1)), (1), (1));
		
		
		
		if(MoveCloser){
			
			
			
			if(FacingRight && CanMoveRight){
				
				
				transform.Translate(Vector3.right * MoveSpeed * Time.deltaTime);
				
				
				
				
			}
			
			if(FacingLeft && CanMoveLeft){
				
				
				transform.Translate(Vector3.left * MoveSpeed * Time.deltaTime);			
				
				
			}
			
			
			
		}
		
	}
	
	public void  FixedUpdate (){
		
		
		// The enemy hovers with hysteresis. While ground lies within the current threshold it
		// rises and the threshold becomes 1.75. Once clear of that, it sinks and the threshold
		// drops to 0.75. As a result it bobs between about 0.75 and 1.75 units above the ground.
		if (Physics.Raycast(TraPoint[0].position, (new Vector3 (0, -1, 0)), (150))){
			
			
			
			
			
			if(Physics.Raycast(TraPoint[0].position, (new Vector3 (0, -1, 0)), DistanceFromGround)){
				
				DistanceFromGround = 1.75f;
				Vector3 velocity = GetComponent<Rigidbody>().velocity;
				velocity.y = GetComponent<Rigidbody>().velocity.y + 0.15f;
				GetComponent<Rigidbody>().velocity = velocity;
				
				
			}else{
				
				DistanceFromGround = 0.75f;
				Vector3 velocity = GetComponent<Rigidbody>().velocity;
				velocity.y = GetComponent<Rigidbody>().velocity.y - 0.1f;
				GetComponent<Rigidbody>().velocity = velocity;
			}
			
			
		}else{
			
			
			// If there is no ground within 150 units below TraPoint[0], the enemy is pushed up by
			// 0.25 each physics step.
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.y = GetComponent<Rigidbody>().velocity.y + 0.25f;
			GetComponent<Rigidbody>().velocity = velocity;
			
			
		}
		
		
		
	}
	
}
