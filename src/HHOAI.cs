/*
 * Drives a walking enemy that chases the player, hurts them on contact, jumps at obstacles and
 * animates its legs. Start randomizes stats and, after a short wait, scales them by difficulty.
 * Update handles decapitation, death, facing, contact damage and movement, while FixedUpdate's
 * raycasts supply the Grounded, CanMoveLeft and CanMoveRight flags that Update reads. Leg frames
 * advance through a chain: Update starts Animate only when AnimationReset is set, and Animate sets
 * it again after FrameSpeed seconds.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class HHOAI : MonoBehaviour
{
	public Transform Player;
	/// <summary>
	/// Indexed by CurrentFrame, which runs 0 to 9, so it needs at least ten textures.
	/// </summary>
	public Texture[] LegWalkingTexture;
	public Texture IdleTexture;
	public Texture JumpTexture;
	public GameObject GroupedTextures;
	public GameObject Legs;
	
	public float MoveSpeed = 2;
	public float FrameSpeed;
	public bool FacingRight = false;
	public bool FacingLeft;
	public bool CanMoveLeft = true;
	public bool CanMoveRight = true;
	public float Health = 50;
	public float MinStartingHealth = 45;
	public float MaxStartingHealth = 55;
	public bool AnimationReset;
	public int CurrentFrame;
	public bool MoveCloser = true;
	public float xDistance;
	/// <summary>
	/// FixedUpdate reads indices 0 to 3: 0 and 3 for ground probes, 1 and 2 for wall probes.
	/// </summary>
	public Transform[] TraPoint;
	public bool Grounded = true;
	public int Damage = 1;
	public int KnockBack = 5;
	public GameObject LootDrop;
	public int CandyGiveAmountMin;
	public int CandyGiveAmountMax;
	int LootChance;
	bool Deathing = false;
	GameObject II;
	public string[] IDNumbers;
	public GameObject DeathParticles;
	public GameObject Candy;
	public Transform Storage;
	public bool DontDropItem;
	/// <summary>
	/// Forces an item drop in Death regardless of LootChance and DontDropItem.
	/// </summary>
	public bool DROPItem;
	
	public bool Jumper;
	
	public GameObject DecapitatedHead;
	public GameObject SpawnedHead;
	public bool HasHead = true;
	public bool Decapitate;
	public GameObject Head;
	
	public bool CanBeConfused = true;
	public bool Confused;
	GameObject SpawnedQuestionMark;
	public bool StopWalking;
	
	public bool CanDamagePlayer = true;
	
	/// <summary>
	/// Does nothing if confusion is disabled or already running, so overlapping calls do not stack.
	/// It lasts a random 2–6 s, during which Update makes the enemy face away from the player, and
	/// it shows a question mark parented to the enemy.
	/// </summary>
	public virtual IEnumerator GetConfused() {
		if (CanBeConfused && !Confused) {
			Confused = true;
			SpawnedQuestionMark = (GameObject) GameObject.Instantiate(LANRAVANGeneralCommands.StaticQuestionMark, transform.position, transform.rotation);
			SpawnedQuestionMark.transform.parent = transform;
			yield return new WaitForSeconds(Random.Range(2f, 6f));
			Confused = false;
			Object.Destroy(SpawnedQuestionMark);
		}
	}
	
	/// <summary>
	/// Unity stops coroutines when an object is disabled, so re-arming AnimationReset restarts the
	/// leg animation. Clearing Confused lets the enemy face the player and be confused again.
	/// </summary>
	void OnEnable()
	{
		AnimationReset = true;
		Confused = false;
	}
	
	public virtual IEnumerator Start() {
		Head = transform.Find("Textures/Head/ID0").gameObject;
		MoveSpeed = Random.Range(MoveSpeed - 0.1f, MoveSpeed + 0.1f); // randomize move speed
		// Ranges 0–2 because the integer maximum is exclusive, so an item drops on a 1-in-3 roll.
		LootChance = Random.Range(0, 3); // randomize what my enemy drops
		Health = Random.Range(MinStartingHealth, MaxStartingHealth); // randomize my health
		AnimationReset = true;

		Player = GameObject.FindWithTag("Player").transform;
		
		GroupedTextures.transform.position = new Vector3(GroupedTextures.transform.position.x, GroupedTextures.transform.position.y, Random.Range(0.1f, 0.4f));
		
		// Difficulty scaling runs only after this short wait, so the first frames use unscaled
		// Health and MoveSpeed.
		yield return new WaitForSeconds(0.01f);
		
		// E.g. Health 50: level 0 gives about 34.6, level 2 about 58.3, level 3 about 66.7 with
		// doubled Damage. Endless mode then removes a further 1/3.5, so 66.7 becomes about 47.6.
		if (LANRAVANGeneralCommands.GameDifficulty == 0) {
			Health -= Health / 3.25f;
			MoveSpeed -= MoveSpeed / 7;
		}
		
		if (LANRAVANGeneralCommands.GameDifficulty == 2) {
			Health += Health / 6;
			MoveSpeed += MoveSpeed / 8;
		}
		
		if (LANRAVANGeneralCommands.GameDifficulty == 3) {
			Damage *= 2;
			Health += Health / 3;
			MoveSpeed += MoveSpeed / 5;
		}
		
		if (LANRAVANGeneralCommands.EndlessMode == 1) Health -= Health / 3.5f;

	}
	
	public virtual void Death()
	{
		
		// Every death adds 1 or 2 to the bar.
		HHOGUI.BarAdd += Random.Range(1,3);
		
		// Priority: DROPItem first, then the 1-in-3 roll unless DontDropItem is set, else candy
		// whose amount is its name.
		if (DROPItem) {
			II = (GameObject) GameObject.Instantiate(LootDrop, transform.position, transform.rotation);
			II.name = IDNumbers[Random.Range(0, IDNumbers.Length)];
			II.transform.parent = Storage.transform;
		}
		else if (LootChance == 0 && DontDropItem == false) {
			// spawns item
			II = (GameObject) GameObject.Instantiate(LootDrop, transform.position, transform.rotation);
			II.name = IDNumbers[Random.Range(0, IDNumbers.Length)];
			II.transform.parent = Storage.transform;
		}
		else {
			// spawns candy
			II = (GameObject) GameObject.Instantiate(Candy, transform.position, transform.rotation);
			II.name = Random.Range(CandyGiveAmountMin, CandyGiveAmountMax + 1).ToString();
			II.transform.parent = Storage.transform;
		}
		
		// spawn in particles
		II = (GameObject) GameObject.Instantiate(DeathParticles, transform.position, transform.rotation);
		
		// put II into STORAGE object to increase performance.
		II.transform.parent = Storage.transform;
		
		// destroy my game object.
		Object.Destroy(gameObject);
	}
	
	public virtual void Update()
	{
		
		if (Decapitate) { // Only works for grounded enemy, as for airborne flying enemy... they don't have a head OR a body.
			// The flag is cleared here, so the penalty applies once: MoveSpeed 2 becomes 1.5 and
			// Health 50 becomes 25. The spawned head copies the current head texture before the
			// head is hidden.
			MoveSpeed -= MoveSpeed / 4;
			Health -= Health / 2;
			Decapitate = false;
			HasHead = false;
			
			SpawnedHead = (GameObject) GameObject.Instantiate(DecapitatedHead, transform.position, transform.rotation);
			SpawnedHead.GetComponent<Renderer>().material.mainTexture = Head.GetComponent<Renderer>().material.mainTexture;
			Head.active = false;
		}
		
		// Looked up before the death check because Death parents its spawns under it.
		Storage = GameObject.FindWithTag("Storage").transform;
		
		if (!(Health >= 0) && !Deathing) Death();
		
		// Vertical speed is set to 12.5 on each grounded frame, so a dead player or the Jumper
		// flag makes the enemy hop continuously.
		if (LANRAVANController.Dead || Jumper) {
			if (Grounded) {
				Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
				velocity.y = 12.5f;
				transform.GetComponent<Rigidbody>().velocity = velocity;
			}
			else Legs.GetComponent<Renderer>().material.mainTexture = JumpTexture;
		}
		
		if (!LANRAVANController.Dead) {	
			// Simplifies to 1/(5·MoveSpeed): speed 2 gives 0.1 s per leg frame, so faster enemies
			// animate faster.
			FrameSpeed = MoveSpeed * 2 / (MoveSpeed * 10 * MoveSpeed);
			
			// Normally faces the player; while confused the comparison is reversed, so it faces
			// and walks away.
			if (Confused == false) { if (transform.position.x - Player.transform.position.x > 0) {
				FacingRight = false;
				FacingLeft = true; }
				else { FacingLeft = false;
				FacingRight = true; }
			} else if (transform.position.x - Player.transform.position.x < 0) {
				FacingRight = false;
				FacingLeft = true; }
				else { FacingLeft = false;
				FacingRight = true; }
			
			xDistance = transform.position.x - Player.transform.position.x; // distance check for attack.
			// Contact needs under 0.4 horizontally and under 0.5 in 3D. While in contact the enemy
			// stops advancing, even if no damage is dealt.
			if (!(xDistance >= 0.4f) && !(xDistance <= -0.4f) && !(Vector3.Distance(transform.position, Player.transform.position) >= 0.5f) && CanDamagePlayer) {
				// Cleared here, so no other hit lands while the flag stays false.
				if (HHOGUI.CanTakeDamage) {
					HHOGUI.CanTakeDamage = false;
					
					HHOGUI.TakenDamage = true;
					HHOGUI.CurrentHearts -= Damage;	
					
					if (FacingRight) {
						Vector3 playerVelocity = Player.GetComponent<Rigidbody>().velocity;
						// Velocity is overwritten, not added: with KnockBack 5 the player is
						// thrown at (5, 5) or (-5, 5) depending on facing.
						playerVelocity.y = KnockBack;
						playerVelocity.x = KnockBack;
						Player.GetComponent<Rigidbody>().velocity = playerVelocity;
					}
					
					if (FacingLeft) {
						Vector3 playerVelocity = Player.GetComponent<Rigidbody>().velocity;
						playerVelocity.y = KnockBack;
						playerVelocity.x = -KnockBack;
						Player.GetComponent<Rigidbody>().velocity = playerVelocity;
					}
				}
				
				MoveCloser = false; 
			}
			else MoveCloser = true;
			
			if (FacingRight) GroupedTextures.transform.localScale = new Vector3(1,1,1);
			if (FacingLeft) GroupedTextures.transform.localScale = new Vector3(-1,1,1);
			
			//grounded enemy ai
			if (Grounded) {
				// StopWalking keeps it idle on the ground even when it would close distance.
				if (MoveCloser && StopWalking == false) { //ground
					Legs.GetComponent<Renderer>().material.mainTexture = LegWalkingTexture[CurrentFrame];
					if (FacingRight && CanMoveRight) transform.Translate(Vector3.right * MoveSpeed * Time.deltaTime);
					if (FacingLeft && CanMoveLeft) transform.Translate(Vector3.left * MoveSpeed * Time.deltaTime);
				}
				else Legs.GetComponent<Renderer>().material.mainTexture = IdleTexture;
			} else {
				Legs.GetComponent<Renderer>().material.mainTexture = JumpTexture;
				// In the air it drifts toward its facing at MoveSpeed/2.25, about 0.89 for speed
				// 2, regardless of MoveCloser.
				if (FacingRight && CanMoveRight) transform.Translate(Vector3.right * MoveSpeed / 2.25f * Time.deltaTime); //in air
				if (FacingLeft && CanMoveLeft) transform.Translate(Vector3.left * MoveSpeed / 2.25f * Time.deltaTime);
			}
			
			// Only one Animate runs at a time, because the flag is cleared here and set back only
			// by Animate.
			if (AnimationReset) {
				StartCoroutine(Animate());
				AnimationReset = false;
			}
		}
	}
	
	public virtual void FixedUpdate()
	{
		
		// grounded check
		if (Physics.Raycast(TraPoint[0].position, new Vector3(0, -1, 0), 0.1f) ||
			Physics.Raycast(TraPoint[3].position, new Vector3(0, -1, 0), 0.1f))
		{
			Grounded = true;
		}
		else Grounded = false;
		
		// Upper and lower probes, 0.55 and 0.5 long. A hit blocks movement that way and, if the
		// enemy is grounded and facing it, jumps at 12.5.
		if (Physics.Raycast(TraPoint[1].position, new Vector3(1, 0, 0), 0.55f) ||
			Physics.Raycast(TraPoint[2].position, new Vector3(1, 0, 0), 0.5f))
		{
			CanMoveRight = false;
			
			// jump.
			if (Grounded && FacingRight) {
				Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
				velocity.y = 12.5f;
				transform.GetComponent<Rigidbody>().velocity = velocity;
			}
		}
		else CanMoveRight = true;
		
		if (Physics.Raycast(TraPoint[1].position, new Vector3(-1, 0, 0), 0.55f) ||
			Physics.Raycast(TraPoint[2].position, new Vector3(-1, 0, 0), 0.5f))
		{
			CanMoveLeft = false;
			
			// jump.
			if (Grounded && FacingLeft) {
				Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
				velocity.y = 12.5f;
				transform.GetComponent<Rigidbody>().velocity = velocity;
			}
		}
		else CanMoveLeft = true;
	}
	
	public virtual IEnumerator Animate()
	{
		// Wraps after 9, giving frames 0–9.
		if (CurrentFrame < 9) CurrentFrame++;
		else CurrentFrame = 0;
		
		yield return new WaitForSeconds(FrameSpeed);
		AnimationReset = true;
	}
	
}
