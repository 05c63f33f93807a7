/*
 * Drives a flying unit that follows the player, attacks objects tagged Enemy and hovers above the
 * ground. Each frame Update clears a stale target, lets FindClosestEnemy pick a new one, falls
 * back to the player, then sets facing and either attacks or closes distance. FixedUpdate holds
 * hover height separately through rigidbody velocity. Target, Damage and Transport are static, so
 * all instances share one target, one damage value and one room-switch flag.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class HHOAFAI : MonoBehaviour
{
	// Find aggroed enemies.
	public static Transform Target;
	
	public Transform Player;
	public GameObject GroupedTextures;
	
	public float MoveSpeed = 2;
	public bool FacingRight = false;
	public bool FacingLeft;
	public bool CanMoveLeft = true;
	public bool CanMoveRight = true;
	public float Health = 50;
	public float MinStartingHealth = 45;
	public float MaxStartingHealth = 55;
	public float DistanceFromGround = 1;
	public bool MoveCloser = true;
	public float xDistance;
	public Transform[] TraPoint;
	public int KnockBack = 5;
	public int DamageDamage = 8;
	public float DamageMultplier = 1;
	public GameObject LootDrop;
	public int CandyGiveAmountMin;
	public int CandyGiveAmountMax;
	int LootChance;
	bool Deathing = false;
	GameObject II;
	public string[] IDNumbers;
	public GameObject DeathParticles;
	public Transform Storage;
	public GameObject Candy;
	public bool DontDropItem;
	public bool AddBar = true; // add to the bar
	public bool CanDamage = true;
	/// <summary>
	/// Recomputed each frame in Update from DamageDamage and the stage count. It is static, so the
	/// last instance to update sets the value all of them share.
	/// </summary>
	public static int Damage = 5;
	/// <summary>
	/// Set by every OnEnable and consumed by the first Update to run, which snaps that instance
	/// onto the player's x and y.
	/// </summary>
	public static bool Transport; // switch rooms?
	/// <summary>
	/// Half-width of the band around the player in which the unit stops. It is rerolled while the
	/// unit is outside it.
	/// </summary>
	public float SetDistance = 1.25f;
	
	void OnEnable()
	{
		Transport = true;
	}
	
	// scans for enemies
	public virtual GameObject FindClosestEnemy() {
		GameObject[] gos;
		// find all game objects with the passed on tag
		gos = GameObject.FindGameObjectsWithTag("Enemy");
		GameObject closest = null;
		float distance = Mathf.Infinity;
		Vector3 position = Player.position;
		// iterate through them and find the closest one
		foreach (GameObject go in gos) {
			Vector3 diff = (go.transform.position - position);
			float curDistance = diff.sqrMagnitude;
			// A candidate replaces Target only when it is nearer than the best so far. After the
			// loop Target is the nearest qualifying enemy, or unchanged when none qualifies.
			if (go.gameObject != null && curDistance < distance && go.gameObject.name != "Spawn" && go.gameObject.name != "FleshMound" && Vector3.Distance(Player.gameObject.transform.position, go.gameObject.transform.position) < 8) {
			    Target = go.transform;
			    distance = curDistance;
			}
		}
		return closest;
	}
	
	void Start()
	{
		// Seeds the shared Damage before the first Update recomputes it.
		Damage = DamageDamage;
		
		Player = GameObject.FindWithTag("Player").transform;
		
		MoveSpeed = Random.Range(MoveSpeed - 0.1f, MoveSpeed + 0.1f); // randomize move speed
		// Integer Random.Range excludes the maximum, so LootChance is 0–3 and Death drops an item
		// on a 1-in-4 roll.
		LootChance = Random.Range(0, 4); // randomize what my enemy drops
		Health = Random.Range(MinStartingHealth, MaxStartingHealth); // randomize my health
		// A random depth of 0.1–0.4 gives overlapping instances different z values for their
		// sprites.
		GroupedTextures.transform.position = new Vector3(GroupedTextures.transform.position.x, GroupedTextures.transform.position.y, Random.Range(0.1f, 0.4f));
		
		// Difficulty scaling, e.g. Health 50 and MoveSpeed 2: level 0 gives about 34.6 and 1.75,
		// level 2 about 58.3 and 2.25, level 3 gives 60 and about 2.29 and doubles both damage
		// inputs. Other levels keep the rolled values.
		if (LANRAVANGeneralCommands.GameDifficulty == 0) {
			Health -= Health / 3.25f;
			MoveSpeed -= MoveSpeed / 8;
		}
		
		if (LANRAVANGeneralCommands.GameDifficulty == 2) {
			Health += Health / 6;
			MoveSpeed += MoveSpeed / 8;
		}
		
		if (LANRAVANGeneralCommands.GameDifficulty == 3) {
			DamageDamage *= 2;
			DamageMultplier *= 2;
			Health += Health / 5;
			MoveSpeed += MoveSpeed / 7;
		}
	}
	
	public virtual IEnumerator DamagerReset()
	{
		yield return new WaitForSeconds(0.75f);
		CanDamage = true;
	}
	
	public virtual void Death()
	{
		
		// Adds 1 or 2, since the integer maximum is exclusive.
		if (AddBar) HHOGUI.BarAdd += Random.Range(1,3);
		if (LootChance == 0 && DontDropItem == false) {
			// spawns item
			II = (GameObject) GameObject.Instantiate(LootDrop, transform.position, transform.rotation);
			// The spawned object's name carries its meaning: a random entry of IDNumbers here, a
			// candy count in the else branch.
			II.name = IDNumbers[Random.Range(0, IDNumbers.Length)];
			II.transform.parent = Storage.transform;
		}
		else {
			// spawns candy
			II = (GameObject) GameObject.Instantiate(Candy, transform.position, transform.rotation);
			// Adding 1 makes CandyGiveAmountMax itself reachable; min 2 and max 4 yield names "2"
			// to "4".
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
		
		// The cast truncates. DamageDamage 8, multiplier 1 and 3 stages give 11; on difficulty 3
		// (16 and 2) the same stages give 22.
		Damage = (int) (DamageDamage + (LANRAVANDoorCommand.StagesGoneThrough * DamageMultplier));
		
		
		if (Transport)
		{
			Transport = false;
			
			transform.position = new Vector3(Player.transform.position.x, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, Player.transform.position.y, transform.position.z);
		}
		
		// Runs before FindClosestEnemy so that a target that strayed beyond 8 units or was
		// deactivated can be replaced in the same frame.
		if (Target != null && (Vector3.Distance(Player.transform.position, Target.transform.position) > 8 || Target.gameObject.active == false)) Target = null; // clear the aggroed target
		
		FindClosestEnemy();
		
		// With no enemy in range the player becomes the target, which switches to the follow
		// branch below.
		if (Target == null) {
			Target = Player;
			MoveCloser = true;
		}
		
		// Refreshed every frame before the death check, because Death parents its spawns under
		// Storage.
		Storage = GameObject.FindWithTag("Storage").transform;
		
		// Health of exactly 0 still lives; death needs a negative value.
		if (!(Health >= 0) && !Deathing) Death(); // death
		
		// While the player is dead, vertical speed is pinned at 4 every frame, so the unit rises
		// steadily.
		if (LANRAVANController.Dead) {
			Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
			velocity.y = 4;
			transform.GetComponent<Rigidbody>().velocity = velocity;
		}
		
		// A positive difference means the unit is right of its target, so it faces left; an exact
		// tie faces right.
		if (transform.position.x - Target.transform.position.x > 0) {
			FacingRight = false;
			FacingLeft = true; }
		else { FacingLeft = false;
			FacingRight = true; }
		
		xDistance = transform.position.x - Target.transform.position.x;
		
		if (Target != Player) {
			// Attacks only within 0.35 horizontally; outside that band it keeps approaching.
			if (!(xDistance >= 0.35f) && !(xDistance <= -0.35f)) {
				// Attack.
				if (CanDamage && Vector3.Distance(transform.position, Target.transform.position) < 0.65f) {
					// Blocks further hits until DamagerReset restores the flag 0.75 s later.
					CanDamage = false;
					
					if (Target.GetComponent<Rigidbody>() != null) {
						StartCoroutine(DamagerReset());
						LANRAVANController.FlyAttacking = true;
				
						// Both facings add KnockBack upward, so with the default 5 a target rising
						// at 2 leaves at 7.
						if (FacingRight) {
							Vector3 targetVelocity = Target.GetComponent<Rigidbody>().velocity;
							targetVelocity.y = targetVelocity.y + KnockBack;
							Target.GetComponent<Rigidbody>().velocity = targetVelocity;
						}
						if (FacingLeft) {
							Vector3 targetVelocity = Target.GetComponent<Rigidbody>().velocity;
							targetVelocity.y = targetVelocity.y + KnockBack;
							Target.GetComponent<Rigidbody>().velocity = targetVelocity;
						}
					}
				}
				
				MoveCloser = false; 
			}
			else MoveCloser = true;
		}
		
		else {
			// Stops while within SetDistance of the player on x. E.g. with SetDistance 1.25 and a
			// gap of 1.5, a new SetDistance from 0.7 to 2.5 is rolled and it moves. It rerolls
			// every frame until it is inside the band.
			if (!(transform.position.x - Player.transform.position.x >= SetDistance) && !(transform.position.x - Player.transform.position.x <= -SetDistance)) {
				MoveCloser = false;
			}
			else {
				SetDistance = Random.Range(0.7f, 2.5f);
				MoveCloser = true;
			}
		}
		
		if (FacingRight) GroupedTextures.transform.localScale = new Vector3(1,1,1);
		if (FacingLeft) GroupedTextures.transform.localScale = new Vector3(-1,1,1);
		
		if (MoveCloser)
		{
			if (FacingRight && CanMoveRight) transform.Translate(Vector3.right * MoveSpeed * Time.deltaTime);
			if (FacingLeft && CanMoveLeft) transform.Translate(Vector3.left * MoveSpeed * Time.deltaTime);
			
		}
	}
	
	public virtual void FixedUpdate()
	{	
		// If nothing lies within 150 units below, the body rises by 0.25 per physics step until
		// ground is found.
		if (Physics.Raycast(TraPoint[0].position, new Vector3(0, -1, 0), 150)) // grounded
		{
			// While within DistanceFromGround it pushes up and widens the threshold to 1.75. Once
			// above, it sinks and narrows the threshold to 0.75, so it bobs between these heights
			// instead of jittering at one.
			if (Physics.Raycast(TraPoint[0].position, new Vector3(0, -1, 0), DistanceFromGround)) //FLOAT - Make the ground path lineup with the distance from ground path.
			{

				DistanceFromGround = 1.75f;
				Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
				velocity.y = velocity.y + 0.15f;
				transform.GetComponent<Rigidbody>().velocity = velocity;
			}
			else
			{
				DistanceFromGround = 0.75f;
				Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
				velocity.y = velocity.y - 0.1f;
				transform.GetComponent<Rigidbody>().velocity = velocity;
			}
		}
		else
		{
			Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
			velocity.y = velocity.y + 0.25f;
			transform.GetComponent<Rigidbody>().velocity = velocity;
		}
	}
	
}
