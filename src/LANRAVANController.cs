/*
 * Runs the player character. Each Update reads key bindings and mouse buttons, moves the transform
 * sideways, picks the head, arm, body, leg and weapon textures for the RenderObject quads, and
 * starts attack coroutines that set action flags and raise RaycastEnemy. The next FixedUpdate
 * consumes that request: it casts a horizontal ray from a TraPoint in the facing direction, pushes
 * a struck rigidbody tagged "Enemy" and calls DamageEnemy. DamageEnemy chooses a hit particle and
 * an AI component name from the struck object's name, then lowers its health through Boo
 * late-bound property access. Static fields such as the weapon tables, buff totals, Dead, Busy and
 * CurrentWeaponEquipped are shared with other scripts, and Start must run before Update because it
 * allocates the buff arrays that Update sums.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;

/// <summary>
/// Component for the player object. Public instance fields are set in the Inspector. The static
/// NonSerialized fields are the state that other scripts read or write without holding a reference
/// to this component.
/// </summary>
[System.Serializable]
public class LANRAVANController : MonoBehaviour
{
	/// <summary>
	/// Set on key-down of binding 1 and cleared on its key-up. Pressing either direction clears the
	/// other flag, so after a key press at most one of the two is true.
	/// </summary>
	public bool MovingRight;

	public bool MovingLeft;

	/// <summary>
	/// A single RaycastHit shared by every raycast in FixedUpdate. DamageEnemy reads it afterwards,
	/// so outside the Fly/Zombie path DamageEnemy must be called right after a raycast that filled
	/// it.
	/// </summary>
	private RaycastHit hit;

	/// <summary>
	/// Holds the loot object most recently spawned by a throw, so it can be renamed and moved right
	/// after Instantiate.
	/// </summary>
	private GameObject SI;

	public GameObject Loot;

	/// <summary>
	/// Recomputed on each live Update. It is true only when none of Slashing, Thrusting,
	/// SwingAttacking or Firing is set. Throwing does not take part in this check.
	/// </summary>
	[NonSerialized]
	public static bool CanChangeWeapon = true;

	public bool FacingRight;

	public bool FacingLeft;

	public float BaseMoveSpeed;

	public float MoveSpeed;

	public int JumpForce;

	public bool Grounded;

	public bool CanMoveRight;

	public bool CanMoveLeft;

	public GameObject GroupedTextures;

	/// <summary>
	/// Start assigns this the same array reference as CurrentCostumeIDs, so a write through either
	/// name is seen through both.
	/// </summary>
	[NonSerialized]
	public static int[] StaticCostumeIDs;

	/// <summary>
	/// Costume index per body part, read as 0 head, 1 arm, 2 body and 3 legs by the texture lookups
	/// in Update and in the attack coroutines.
	/// </summary>
	public int[] CurrentCostumeIDs;

	/// <summary>
	/// Quads whose material texture is swapped: 0 head, 1 arm, 2 body, 3 legs, 4 held weapon.
	/// </summary>
	public GameObject[] RenderObject;

	/// <summary>
	/// Ray origins. 0 and 3 are the downward ground probes, 1 and 2 are the wall probes in both
	/// directions, 4 is the right-hand attack origin and 5 is the left-hand attack origin.
	/// </summary>
	public Transform[] TraPoint;

	public AudioClip KnifeThrow;

	public Texture[] HeadTexture;

	public Texture[] ArmIdleTexture;

	public Texture[] ArmIdleWeaponTexture;

	public Texture[] ArmAttackTexture;

	public Texture[] ArmThrustTexture;

	public Texture[] BodyTexture;

	/// <summary>
	/// Ten walking frames per leg costume, stored one after another. The index is CurrentFrame +
	/// costume*10, so leg costume 2 on frame 7 reads element 27.
	/// </summary>
	public Texture[] LegWalkingTexture;

	public Texture[] LegIdleTexture;

	public Texture[] LegJumpingTexture;

	public Texture[] WeaponTexture;

	public GameObject HeldWeapon;

	/// <summary>
	/// Token for the Animate coroutine. Update starts Animate only while this is true and clears it
	/// at once. Animate sets it back after FrameSpeed, so only one frame step is ever pending.
	/// </summary>
	public bool AnimationReset;

	/// <summary>
	/// Walking frame, cycled 0 to 9 by Animate.
	/// </summary>
	public int CurrentFrame;

	/// <summary>
	/// Seconds between walking frames, recomputed each live Update from the current move speed.
	/// </summary>
	public float FrameSpeed;

	/// <summary>
	/// Type code per weapon index, copied to WeaponProperties[0]. On right-click, -2 throws, 0
	/// spins, 1 thrusts, -1 and 2 do a heavy slash and 4 casts magic that confuses. On left-click,
	/// -2, -1, 0, 1 and 2 slash, 3 fires one arrow, 5 fires for three arrows and 4 casts for one
	/// mana.
	/// </summary>
	public int[] WeaponType;

	/// <summary>
	/// Per-weapon seconds copied to WeaponProperties[1]. The attack coroutines hold the strike this
	/// long before the upswing.
	/// </summary>
	public float[] WeaponSpeed1;

	/// <summary>
	/// Per-weapon seconds copied to WeaponProperties[2]. This is the recovery wait before the
	/// attack flag clears.
	/// </summary>
	public float[] WeaponSpeed2;

	/// <summary>
	/// Per-weapon ray length used by FixedUpdate's melee and thrust checks.
	/// </summary>
	public float[] WeaponRange;

	public int[] WeaponDamage;

	public float[] WeaponKnockback;

	/// <summary>
	/// These static mirrors are reassigned on each live Update to the very same arrays as the
	/// instance fields. Readers therefore see the live Inspector arrays, including the stage
	/// scaling done at the top of Update.
	/// </summary>
	[NonSerialized]
	public static float[] WeaponSpeed1S;

	[NonSerialized]
	public static float[] WeaponSpeed2S;

	[NonSerialized]
	public static float[] WeaponRangeS;

	[NonSerialized]
	public static int[] WeaponDamageS;

	[NonSerialized]
	public static float[] WeaponKnockbackS;

	/// <summary>
	/// Base seconds between mana regeneration ticks. ManaAddReset adds TotalBuffs[12] to it, and
	/// Update forces it to 2 while CanDie is false.
	/// </summary>
	public float AddManaTime;

	/// <summary>
	/// True while no ManaAddReset coroutine is pending, so at most one mana timer runs at a time.
	/// </summary>
	private bool ResetAddMana;

	/// <summary>
	/// Heart regeneration accumulator. It grows by 0.0075 × timeScale per Update, not per second,
	/// and grants a heart once it reaches 10 + 2×difficulty. At difficulty 1 and timeScale 1 that
	/// is 12/0.0075 = 1600 Updates.
	/// </summary>
	private float ResetAddHearts;

	/// <summary>
	/// Stage count seen on the previous Update. A change resets the per-stage regeneration count.
	/// </summary>
	private int LastFloorOn;

	/// <summary>
	/// Hearts regenerated on the current stage. Regeneration stops once this reaches 4 +
	/// TotalBuffs[2].
	/// </summary>
	private int HeartsToAdd;

	/// <summary>
	/// Index into all the per-weapon arrays and into the weapon groups in DamageEnemy. A negative
	/// value makes Update show the empty-hand arm texture.
	/// </summary>
	[NonSerialized]
	public static int CurrentWeaponEquipped;

	/// <summary>
	/// Snapshot of the equipped weapon taken on each live Update: [0] type, [1] speed1, [2] speed2,
	/// [3] range, [4] damage, [5] knockback + 0.1. The coroutines read this snapshot, so it needs
	/// at least six elements.
	/// </summary>
	public float[] WeaponProperties;

	private bool Slashing;

	private bool Thrusting;

	private bool SwingAttacking;

	private bool Firing;

	private bool Throwing;

	private bool ThrowingRight;

	private bool ThrowingLeft;

	/// <summary>
	/// Weapon index captured when a throw starts. Throw damage and the name of the loot that drops
	/// are both based on it.
	/// </summary>
	[NonSerialized]
	public static int ThrownWeapon;

	/// <summary>
	/// Limits thrust hits. FixedUpdate clears it on each thrust check, and ResetThrust sets it
	/// again 0.1 s later, so a thrust can hit at most once per 0.1 s.
	/// </summary>
	private bool ThrustReset;

	public string[] WeaponAnimation;

	/// <summary>
	/// One-shot request for a hit check. Attack coroutines set it, and the next FixedUpdate clears
	/// it before casting. Several sets before one FixedUpdate still give a single check.
	/// </summary>
	public bool RaycastEnemy;

	/// <summary>
	/// 0 and 1 are right- and left-facing arrows that RangedWeapon gives ±25 x velocity. 2 and 3
	/// are the magic projectiles, and 4 and 5 are spawned for type 5 weapons without a velocity set
	/// here.
	/// </summary>
	public GameObject[] Projectile;

	public GameObject FP;

	/// <summary>
	/// Spawn points: 0 for facing right, 1 for facing left.
	/// </summary>
	public Transform[] ProjectileSpawns;

	/// <summary>
	/// Sum of the four buff arrays per slot. Of its 16 slots, Update fills only 0 to 14. Usage in
	/// this class: 0 move speed, 2 extra regenerated hearts, 3 general damage, 4 knockback, 5 to 10
	/// damage for the weapon groups in DamageEnemy, 12 mana delay, 13 decapitation percent.
	/// </summary>
	[NonSerialized]
	public static float[] TotalBuffs;

	/// <summary>
	/// One of four buff sources, each 16 floats. Start replaces all four with zeroed arrays, which
	/// discards any buffs set before it.
	/// </summary>
	[NonSerialized]
	public static float[] BuffAmounts1;

	[NonSerialized]
	public static float[] BuffAmounts2;

	[NonSerialized]
	public static float[] BuffAmounts3;

	[NonSerialized]
	public static float[] BuffAmounts4;

	public GameObject[] EnemyHitParticles;

	/// <summary>
	/// Set when hearts fall below 1. While true, Update skips input and movement, hides the sprites
	/// and holds the body still.
	/// </summary>
	[NonSerialized]
	public static bool Dead;

	public GameObject DeathParticles;

	/// <summary>
	/// When false, the player cannot die, arrows are pinned at 99 and the mana delay drops to 2 s.
	/// </summary>
	public bool CanDie;

	/// <summary>
	/// Set by the heavy right-click slash (types -1 and 2). It raises knockback, and damage in
	/// weapon groups D and E, by 1.75×. DamageEnemy clears it only on its normal damage path.
	/// </summary>
	public bool DealDouble;

	/// <summary>
	/// When true, Update skips all player control and rendering, just as it does when dead.
	/// </summary>
	[NonSerialized]
	public static bool Pathetic;

	public AudioClip[] HurtAudio;

	/// <summary>
	/// Component type name passed to GetComponent(string). The enemy-name checks in DamageEnemy
	/// choose it, and it keeps its previous value when no name matches.
	/// </summary>
	private string AIToDamage;

	public AudioClip BillyGrunt;

	/// <summary>
	/// Recomputed each Update. It is true while any action flag or Dead is set.
	/// </summary>
	[NonSerialized]
	public static bool Busy;

	public GameObject BlackScreen;

	/// <summary>
	/// One-shot flag set from outside. Update clears it and plays the door effect.
	/// </summary>
	[NonSerialized]
	public static bool DoorFade;

	public GameObject DoorEffect;

	/// <summary>
	/// Integer added to the move speed while a sprint runs. The cast truncates it, so BaseMoveSpeed
	/// 2.5 gives 2.5/1.35 ≈ 1.85, stored as 1.
	/// </summary>
	private int SpeedBoost;

	/// <summary>
	/// Stops a new sprint from starting until 0.25 s after the previous one's particles stop.
	/// </summary>
	private bool SpeedUp;

	public GameObject[] SpeedParticles;

	public AudioClip RunningAudio;

	/// <summary>
	/// While this or ZombieAttacking is set, Update calls DamageEnemy every frame. DamageEnemy then
	/// damages the AI script's Target by its Damage and clears the flag once the component is
	/// found.
	/// </summary>
	[NonSerialized]
	public static bool FlyAttacking;

	[NonSerialized]
	public static bool ZombieAttacking;

	/// <summary>
	/// Transform of the enemy being damaged. It supplies both the particle position and the name
	/// used for lookup.
	/// </summary>
	public Transform ParticleSpawn;

	/// <summary>
	/// Set by the mana-costing right-click magic. The next DamageEnemy calls GetConfused on its
	/// target, and the flag is cleared at the end of DamageEnemy in every branch.
	/// </summary>
	private bool ConfuseEnemy;

	public GameObject[] WaveText;

	public Texture[] WaveNumberTexture;

	/// <summary>
	/// Field defaults. Unity applies serialized Inspector values after construction, so the public
	/// fields here can be overridden.
	/// </summary>
	public LANRAVANController()
	{
		FacingRight = true;
		MoveSpeed = 2.5f;
		JumpForce = 4;
		Grounded = true;
		CanMoveRight = true;
		CanMoveLeft = true;
		AddManaTime = 12f;
		ResetAddMana = true;
		ThrustReset = true;
		CanDie = true;
	}

	/// <summary>
	/// Clears the action flags and sets the animation token again, so a flag left set by a
	/// coroutine that never finished cannot lock input after the component is re-enabled.
	/// </summary>
	public virtual void OnEnable()
	{
		SpeedUp = false;
		Slashing = false;
		Thrusting = false;
		Firing = false;
		SwingAttacking = false;
		AnimationReset = true;
	}

	/// <summary>
	/// Resets the shared state for a new run. The buff arrays must exist before Update sums them.
	/// </summary>
	public virtual void Start()
	{
		Dead = false;
		HHOGUI.MaxHearts = 6;
		HHOGUI.MaxMana = 6;
		BuffAmounts1 = new float[16];
		BuffAmounts2 = new float[16];
		BuffAmounts3 = new float[16];
		BuffAmounts4 = new float[16];
		TotalBuffs = new float[16];
		StaticCostumeIDs = CurrentCostumeIDs;
		AnimationReset = true;
		// Keeps the Inspector speed as the base value, because Update rewrites MoveSpeed from
		// BaseMoveSpeed on every frame.
		BaseMoveSpeed = MoveSpeed;
	}

	/// <summary>
	/// Started by Update only while ResetAddMana is true. It waits AddManaTime + TotalBuffs[12]
	/// seconds, so 12 + 3 gives 15 s, then sets the token again and adds one mana. Update keeps the
	/// timer going while CurrentMana/2 stays below MaxMana.
	/// </summary>
	public virtual IEnumerator ManaAddReset()
	{
		yield return new WaitForSeconds(AddManaTime + TotalBuffs[12]);
		ResetAddMana = true;
		HHOGUI.CurrentMana++;
	}

	/// <summary>
	/// Turning the object off and back on restarts its activation even if it was already showing.
	/// It is hidden again after one second.
	/// </summary>
	public virtual IEnumerator DoorEffectFunction()
	{
		DoorEffect.active = false;
		DoorEffect.active = true;
		yield return new WaitForSeconds(1f);
		DoorEffect.active = false;
	}

	/// <summary>
	/// Plays the sprint sound, turns on the three speed emitters and applies SpeedBoost for 3 s. It
	/// then stops the emitters and waits another 0.25 s before a new sprint can start, because
	/// SpeedUp stays true until then.
	/// </summary>
	public virtual IEnumerator SpeedBoostTimeOut()
	{
		GetComponent<AudioSource>().PlayOneShot(RunningAudio);
		SpeedParticles[0].GetComponent<ParticleEmitter>().emit = true;
		SpeedParticles[1].GetComponent<ParticleEmitter>().emit = true;
		SpeedParticles[2].GetComponent<ParticleEmitter>().emit = true;
		SpeedBoost = (int)(BaseMoveSpeed / 1.35f);
		yield return new WaitForSeconds(3f);
		SpeedBoost = 0;
		SpeedParticles[0].GetComponent<ParticleEmitter>().emit = false;
		SpeedParticles[1].GetComponent<ParticleEmitter>().emit = false;
		SpeedParticles[2].GetComponent<ParticleEmitter>().emit = false;
		yield return new WaitForSeconds(0.25f);
		SpeedUp = false;
	}

	/// <summary>
	/// Started once, from the block in Update that sets Dead. It shows the black screen, scores
	/// endless mode, resets the run state in HHOGUI, asks for a save after 2 s, and loads the main
	/// menu 3 s later.
	/// </summary>
	public virtual IEnumerator Die()
	{
		BlackScreen.active = true;
		// Endless-mode scoring runs only when this death ends an endless run. EndlessMode is reset
		// first.
		if (LANRAVANGeneralCommands.EndlessMode == 1)
		{
			LANRAVANGeneralCommands.EndlessMode = 0;
			// WaveText[1] shows the reached wave as WaveNumberTexture[WaveCount]. WaveText[3]
			// starts at texture 0 and is replaced below once more than 9 waves are reached.
			WaveText[1].GetComponent<Renderer>().material.mainTexture = WaveNumberTexture[LANRAVANEndlessMode.WaveCount];
			WaveText[2].active = true;
			WaveText[3].GetComponent<Renderer>().material.mainTexture = WaveNumberTexture[0];
			WaveText[0].active = true;
			// Points are cumulative: more than 9 waves gives 1, more than 14 gives 2, more than 19
			// gives 3, more than 24 gives 4 and more than 29 gives 14. For example, 22 waves give
			// 3 points. The WaveText[3] index is WaveCount/5 - 1 (12 waves give 1), or WaveCount/5
			// + 9 above 29 (31 waves give 15).
			if (LANRAVANEndlessMode.WaveCount > 9)
			{
				WaveText[3].GetComponent<Renderer>().material.mainTexture = WaveNumberTexture[LANRAVANEndlessMode.WaveCount / 5 - 1];
				LANRAVANGeneralCommands.UnlockablePoints++;
				if (LANRAVANEndlessMode.WaveCount > 14)
				{
					LANRAVANGeneralCommands.UnlockablePoints++;
				}
				if (LANRAVANEndlessMode.WaveCount > 19)
				{
					LANRAVANGeneralCommands.UnlockablePoints++;
				}
				if (LANRAVANEndlessMode.WaveCount > 24)
				{
					LANRAVANGeneralCommands.UnlockablePoints++;
				}
				if (LANRAVANEndlessMode.WaveCount > 29)
				{
					LANRAVANGeneralCommands.UnlockablePoints += 10;
					WaveText[3].GetComponent<Renderer>().material.mainTexture = WaveNumberTexture[LANRAVANEndlessMode.WaveCount / 5 + 9];
				}
			}
		}
		// Resets equipment, stage, candies, weapon slots, hearts, mana, arrows and bar to their
		// starting values, so the next run begins fresh.
		HHOGUI.BodySlotID = 0;
		HHOGUI.ArmsSlotID = 0;
		HHOGUI.HeadSlotID = 0;
		HHOGUI.LegsSlotID = 0;
		LANRAVANDoorCommand.StagesGoneThrough = 0;
		HHOGUI.Candies = 0;
		HHOGUI.WeaponSlotSelected = 1;
		HHOGUI.WeaponSlot1ID = 0;
		HHOGUI.WeaponSlot2ID = 0;
		HHOGUI.CurrentHearts = 6;
		HHOGUI.AddedHeartMax = 0;
		HHOGUI.CurrentMana = 6;
		HHOGUI.AddedManaMax = 0;
		HHOGUI.Arrows = 30;
		HHOGUI.CurrentBar = 6;
		yield return new WaitForSeconds(2f);
		LANRAVANGeneralCommands.AllyID = 0;
		// A loaded save is marked for deletion and unflagged. A save is then requested through
		// SaveCurrentFunctions.
		if (LANRAVANGeneralCommands.CurrentGameIsLoaded)
		{
			LANRAVANGeneralCommands.DeleteCurrentFile = true;
			LANRAVANGeneralCommands.CurrentGameIsLoaded = false;
		}
		LANRAVANGeneralCommands.SaveCurrentFunctions = true;
		yield return new WaitForSeconds(3f);
		LANRAVANEndlessMode.WaveCount = 0;
		Application.LoadLevel("LANRAVAN-MainMenu");
	}

	/// <summary>
	/// Per-frame logic. Stage scaling, regeneration, the debug keys, Fly/Zombie damage, Busy, the
	/// dead freeze and the thrust speed run every frame. Input, rendering and movement run only in
	/// the alive block.
	/// </summary>
	public virtual void Update()
	{
		// Scales three weapons' damage with stages passed, as base × (1 + stages/3). At 6 stages
		// index 116 deals 8×3 = 24. At 4 stages it deals 8×2.333 = 18.67, which the int cast
		// truncates to 18.
		if (!((WeaponDamage[116]) == null))
		{
			WeaponDamage[116] = (int)(8f * (1f + LANRAVANDoorCommand.StagesGoneThrough / 3f));
		}
		if (!((WeaponDamage[117]) == null))
		{
			WeaponDamage[117] = (int)(6f * (1f + LANRAVANDoorCommand.StagesGoneThrough / 3f));
		}
		if (!((WeaponDamage[119]) == null))
		{
			WeaponDamage[119] = (int)(3f * (1f + LANRAVANDoorCommand.StagesGoneThrough / 3f));
		}
		// The integer Random.Range excludes its upper bound, so this weapon's knockback is
		// rerolled every frame to a whole number from 1 to 14.
		if (!((WeaponKnockback[115]) == null))
		{
			WeaponKnockback[115] = UnityEngine.Random.Range(1, 15);
		}
		// Hearts regenerate only outside endless mode, while below MaxHearts*2 and below the
		// per-stage cap of 4 + TotalBuffs[2]. Whenever either limit is reached, the accumulator
		// resets to zero.
		if ((LANRAVANGeneralCommands.EndlessMode == 0))
		{
			if ((HHOGUI.CurrentHearts < (HHOGUI.MaxHearts * 2)) && !(HeartsToAdd >= (4f + TotalBuffs[2])))
			{
				if (ResetAddHearts >= (10 + (LANRAVANGeneralCommands.GameDifficulty * 2)))
				{
					ResetAddHearts = 0;
					HHOGUI.CurrentHearts++;
					HeartsToAdd++;
				}
				else
				{
					ResetAddHearts += 0.0075f * Time.timeScale;
				}
			}
			else
			{
				ResetAddHearts = 0;
			}
		}
		// Entering a new stage resets the per-stage regeneration count.
		if ((LastFloorOn != LANRAVANDoorCommand.StagesGoneThrough))
		{
			LastFloorOn = LANRAVANDoorCommand.StagesGoneThrough;
			HeartsToAdd = 0;
		}
		// Both keys must go down in the same frame. Base speed then rises by 4, and the second
		// pair jumps the stage count to 24.
		if ((Input.GetKeyDown("c") && Input.GetKeyDown("k")))
		{
			BaseMoveSpeed += 4f;
		}
		if ((Input.GetKeyDown("c") && Input.GetKeyDown("x")))
		{
			LANRAVANDoorCommand.StagesGoneThrough = 24;
		}
		// Enemy-initiated damage goes through the same DamageEnemy, and it repeats each frame
		// until the flag is cleared there.
		if ((FlyAttacking || ZombieAttacking))
		{
			DamageEnemy();
		}
		if ((DoorFade))
		{
			DoorFade = false;
			StartCoroutine(DoorEffectFunction());
		}
		if (!CanDie)
		{
			HHOGUI.Arrows = 99;
			AddManaTime = 2f;
		}
		if ((Slashing || Thrusting || SwingAttacking || Firing || Throwing || Dead))
		{
			Busy = true;
		}
		else
		{
			Busy = false;
		}
		// While dead, the sprites are hidden and x and y velocity are zeroed each frame. z
		// velocity is left unchanged.
		if ((Dead))
		{
			GroupedTextures.active = false;
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.y = 0;
			GetComponent<Rigidbody>().velocity = velocity;
			velocity = GetComponent<Rigidbody>().velocity;
			velocity.x = 0;
			GetComponent<Rigidbody>().velocity = velocity;
		}
		// The rest of control, rendering and movement runs only while alive, with the inventory
		// closed and Pathetic clear.
		if (!Dead && !HHOGUI.InventoryActive && !Pathetic)
		{
			// This reduces to 2/(10·MoveSpeed + TotalBuffs[0] + SpeedBoost). At MoveSpeed 2.5 with
			// no buffs a frame lasts 2/25 = 0.08 s, and a sprint boost of 1 makes it 2/26 ≈ 0.077
			// s, so faster movement animates faster.
			FrameSpeed = MoveSpeed * 2f / ((MoveSpeed * 10f + TotalBuffs[0] + SpeedBoost) * MoveSpeed);
			// Dead is set before Die starts, which stops this block from running on later frames,
			// so Die and the death particles spawn only once.
			if ((HHOGUI.CurrentHearts < 1 && CanDie))
			{
				Dead = true;
				StartCoroutine(Die());
				Instantiate(DeathParticles, transform.position, transform.rotation);
			}
			if ((ResetAddMana && HHOGUI.CurrentMana / 2 < HHOGUI.MaxMana))
			{
				ResetAddMana = false;
				StartCoroutine(ManaAddReset());
			}
			// These static references must be refreshed before the snapshot below, which is what
			// the coroutines and other scripts read.
			WeaponSpeed1S = WeaponSpeed1;
			WeaponSpeed2S = WeaponSpeed2;
			WeaponRangeS = WeaponRange;
			WeaponDamageS = WeaponDamage;
			WeaponKnockbackS = WeaponKnockback;
			// Adds the four buff sources slot by slot. Slot 15 is never written.
			TotalBuffs[0] = BuffAmounts1[0] + BuffAmounts2[0] + BuffAmounts3[0] + BuffAmounts4[0];
			TotalBuffs[1] = BuffAmounts1[1] + BuffAmounts2[1] + BuffAmounts3[1] + BuffAmounts4[1];
			TotalBuffs[2] = BuffAmounts1[2] + BuffAmounts2[2] + BuffAmounts3[2] + BuffAmounts4[2];
			TotalBuffs[3] = BuffAmounts1[3] + BuffAmounts2[3] + BuffAmounts3[3] + BuffAmounts4[3];
			TotalBuffs[4] = BuffAmounts1[4] + BuffAmounts2[4] + BuffAmounts3[4] + BuffAmounts4[4];
			TotalBuffs[5] = BuffAmounts1[5] + BuffAmounts2[5] + BuffAmounts3[5] + BuffAmounts4[5];
			TotalBuffs[6] = BuffAmounts1[6] + BuffAmounts2[6] + BuffAmounts3[6] + BuffAmounts4[6];
			TotalBuffs[7] = BuffAmounts1[7] + BuffAmounts2[7] + BuffAmounts3[7] + BuffAmounts4[7];
			TotalBuffs[8] = BuffAmounts1[8] + BuffAmounts2[8] + BuffAmounts3[8] + BuffAmounts4[8];
			TotalBuffs[9] = BuffAmounts1[9] + BuffAmounts2[9] + BuffAmounts3[9] + BuffAmounts4[9];
			TotalBuffs[10] = BuffAmounts1[10] + BuffAmounts2[10] + BuffAmounts3[10] + BuffAmounts4[10];
			TotalBuffs[11] = BuffAmounts1[11] + BuffAmounts2[11] + BuffAmounts3[11] + BuffAmounts4[11];
			TotalBuffs[12] = BuffAmounts1[12] + BuffAmounts2[12] + BuffAmounts3[12] + BuffAmounts4[12];
			TotalBuffs[13] = BuffAmounts1[13] + BuffAmounts2[13] + BuffAmounts3[13] + BuffAmounts4[13];
			TotalBuffs[14] = BuffAmounts1[14] + BuffAmounts2[14] + BuffAmounts3[14] + BuffAmounts4[14];
			// The snapshot is taken on every live frame, so a weapon change mid-attack alters the
			// timings and range the running coroutine reads next.
			WeaponProperties[0] = WeaponType[CurrentWeaponEquipped];
			WeaponProperties[1] = WeaponSpeed1[CurrentWeaponEquipped];
			WeaponProperties[2] = WeaponSpeed2[CurrentWeaponEquipped];
			WeaponProperties[3] = WeaponRange[CurrentWeaponEquipped];
			WeaponProperties[4] = WeaponDamage[CurrentWeaponEquipped];
			WeaponProperties[5] = WeaponKnockback[CurrentWeaponEquipped] + 0.1f;
			if (!Slashing && !Thrusting && !SwingAttacking && !Firing)
			{
				CanChangeWeapon = true;
			}
			else
			{
				CanChangeWeapon = false;
			}
			if (!HHOGUI.InventoryActive)
			{
				// Sprint costs one bar point and is refused while a sprint or its cooldown is
				// still active.
				if (HHOGUI.CurrentBar > 0 && Input.GetKeyDown(KeyCode.LeftShift) && !SpeedUp)
				{
					HHOGUI.CurrentBar--;
					SpeedUp = true;
					StartCoroutine(SpeedBoostTimeOut());
				}
				// Right-click specials. Each type checks a different WeaponProperties[0] value, so
				// at most one branch runs, and each one spends a bar point.
				if (Input.GetButtonDown("Fire2") || Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[7].ToString()))
				{
					if (!Slashing && WeaponProperties[0] == 1 && HHOGUI.CurrentBar > 0)
					{
						HHOGUI.CurrentBar--;
						StartCoroutine(Thrust());
					}
					if (HHOGUI.CurrentBar > 0 && WeaponProperties[0] == 0 && !Slashing && !SwingAttacking)
					{
						HHOGUI.CurrentBar--;
						StartCoroutine(Swing());
					}
					// Throwing is set here rather than inside ThrowWeapon, because FixedUpdate and
					// DamageEnemy read it to choose the throw path.
					if (HHOGUI.CurrentBar > 0 && WeaponProperties[0] == -2 && !Slashing)
					{
						HHOGUI.CurrentBar--;
						Throwing = true;
						StartCoroutine(ThrowWeapon());
					}
					if (HHOGUI.CurrentBar > 0 && WeaponProperties[0] == -1 && !Slashing)
					{
						GetComponent<AudioSource>().PlayOneShot(BillyGrunt);
						HHOGUI.CurrentBar--;
						DealDouble = true;
						StartCoroutine(SlashWeapon());
					}
					if (HHOGUI.CurrentBar > 0 && WeaponProperties[0] == 2 && !Slashing)
					{
						GetComponent<AudioSource>().PlayOneShot(BillyGrunt);
						HHOGUI.CurrentBar--;
						DealDouble = true;
						StartCoroutine(SlashWeapon());
					}
					// This magic special costs both a bar point and one mana, and marks the next
					// hit to confuse.
					if (HHOGUI.CurrentBar > 0 && WeaponProperties[0] == 4 && !Slashing && !SwingAttacking && HHOGUI.CurrentMana > 0 && !Firing)
					{
						HHOGUI.CurrentMana--;
						HHOGUI.CurrentBar--;
						ConfuseEnemy = true;
						StartCoroutine(MagicWeapon());
					}
				}
				// Left-click basic attacks. Melee types cost nothing, type 3 spends 1 arrow, type
				// 5 needs more than 2 arrows and spends 3, and type 4 spends 1 mana.
				if (Input.GetButtonDown("Fire1") || Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[8].ToString()))
				{
					if (WeaponProperties[0] == -2 && !Slashing)
					{
						StartCoroutine(SlashWeapon());
					}
					if (WeaponProperties[0] == -1 && !Slashing)
					{
						StartCoroutine(SlashWeapon());
					}
					if (WeaponProperties[0] == 0 && !Slashing && !SwingAttacking)
					{
						StartCoroutine(SlashWeapon());
					}
					if (WeaponProperties[0] == 1 && !Slashing && !Thrusting)
					{
						StartCoroutine(SlashWeapon());
					}
					if (WeaponProperties[0] == 2 && !Slashing)
					{
						StartCoroutine(SlashWeapon());
					}
					if (HHOGUI.Arrows > 0 && WeaponProperties[0] == 3 && !Firing)
					{
						HHOGUI.Arrows--;
						StartCoroutine(RangedWeapon());
					}
					if (HHOGUI.CurrentMana > 0 && WeaponProperties[0] == 4 && !Firing)
					{
						HHOGUI.CurrentMana--;
						StartCoroutine(MagicWeapon());
					}
					if (HHOGUI.Arrows > 2 && WeaponProperties[0] == 5 && !Firing)
					{
						HHOGUI.Arrows -= 3;
						StartCoroutine(RangedWeapon());
					}
				}
			}
			RenderObject[0].GetComponent<Renderer>().material.mainTexture = HeadTexture[CurrentCostumeIDs[0]];
			RenderObject[2].GetComponent<Renderer>().material.mainTexture = BodyTexture[CurrentCostumeIDs[2]];
			// The weapon arm and weapon textures are written only while no attack runs, so the
			// attack coroutines' arm texture is not overwritten mid-swing.
			if (CurrentWeaponEquipped < 0)
			{
				RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmIdleTexture[CurrentCostumeIDs[1]];
			}
			else if (!Slashing && !Thrusting && !SwingAttacking && !Firing)
			{
				RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmIdleWeaponTexture[CurrentCostumeIDs[1]];
				RenderObject[4].GetComponent<Renderer>().material.mainTexture = WeaponTexture[CurrentWeaponEquipped];
			}
			// Jump sets y velocity to JumpForce, but only while FixedUpdate's ground probes report
			// Grounded.
			if ((Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[2].ToString()) || Input.GetKeyDown("space")))
			{
				if ((Grounded))
				{
					Vector3 velocity = GetComponent<Rigidbody>().velocity;
					velocity.y = JumpForce;
					GetComponent<Rigidbody>().velocity = velocity;
				}
			}
			// On the ground the legs show walking frames while moving and the idle pose otherwise,
			// with the idle pose forced during a spin. In the air they always show the jumping
			// texture.
			if ((Grounded))
			{
				if (!SwingAttacking)
				{
					if ((MovingLeft || MovingRight))
					{
						RenderObject[3].GetComponent<Renderer>().material.mainTexture = LegWalkingTexture[CurrentFrame + CurrentCostumeIDs[3] * 10];
					}
					else
					{
						RenderObject[3].GetComponent<Renderer>().material.mainTexture = LegIdleTexture[CurrentCostumeIDs[3]];
					}
				}
				else
				{
					RenderObject[3].GetComponent<Renderer>().material.mainTexture = LegIdleTexture[CurrentCostumeIDs[3]];
				}
			}
			else
			{
				RenderObject[3].GetComponent<Renderer>().material.mainTexture = LegJumpingTexture[CurrentCostumeIDs[3]];
			}
			if ((AnimationReset))
			{
				StartCoroutine(Animate());
				AnimationReset = false;
			}
			// Mirroring GroupedTextures on x turns every part at once to face the current
			// direction.
			if ((FacingRight))
			{
				GroupedTextures.transform.localScale = new Vector3(1, 1, 1);
			}
			if ((FacingLeft))
			{
				GroupedTextures.transform.localScale = new Vector3(-1, 1, 1);
			}
			// Facing follows movement except during a spin, because Swing flips facing itself.
			if (!SwingAttacking)
			{
				if ((MovingRight))
				{
					FacingRight = true;
					FacingLeft = false;
				}
			}
			if (!SwingAttacking)
			{
				if ((MovingLeft))
				{
					FacingRight = false;
					FacingLeft = true;
				}
			}
			if ((Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[0].ToString())))
			{
				MovingLeft = true;
				MovingRight = false;
			}
			if ((Input.GetKeyUp(LANRAVANKeyBindings.StaticKeyBindings[0].ToString())))
			{
				MovingLeft = false;
			}
			if ((Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[1].ToString())))
			{
				MovingRight = true;
				MovingLeft = false;
			}
			if ((Input.GetKeyUp(LANRAVANKeyBindings.StaticKeyBindings[1].ToString())))
			{
				MovingRight = false;
			}
			// Moves in local space by (MoveSpeed + TotalBuffs[0] + SpeedBoost) per second, so 2.5
			// + 0 + 1 gives 3.5 units/s. Walls reported by the FixedUpdate probes block it, and so
			// does a spin.
			if ((MovingRight && CanMoveRight && !SwingAttacking))
			{
				transform.Translate(Vector3.right * (MoveSpeed + TotalBuffs[0] + SpeedBoost) * Time.deltaTime);
			}
			if ((MovingLeft && CanMoveLeft && !SwingAttacking))
			{
				transform.Translate(Vector3.left * (MoveSpeed + TotalBuffs[0] + SpeedBoost) * Time.deltaTime);
			}
		}
		// Outside the alive block, MoveSpeed is base ÷ 1.25 while thrusting (2.5 gives 2.0) and
		// the base value otherwise.
		if ((Thrusting))
		{
			MoveSpeed = BaseMoveSpeed / 1.25f;
		}
		if (!Thrusting)
		{
			MoveSpeed = BaseMoveSpeed;
		}
		else
		{
			MoveSpeed = BaseMoveSpeed / 1.25f;
		}
	}

	/// <summary>
	/// Sets ThrustReset again 0.1 s after each thrust check, which limits thrust hits to one per
	/// 0.1 s.
	/// </summary>
	public virtual IEnumerator ResetThrust()
	{
		yield return new WaitForSeconds(0.1f);
		ThrustReset = true;
	}

	/// <summary>
	/// Spawns the magic projectile on the facing side after 0.05 s and asks for a melee-style ray
	/// check. It then holds speed1, swings up, shows the idle arm after 0.05 s, and waits speed2
	/// before clearing Firing. The total is 0.1 + speed1 + speed2 seconds.
	/// </summary>
	public virtual IEnumerator MagicWeapon()
	{
		Firing = true;
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingDown");
		RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmAttackTexture[CurrentCostumeIDs[1]];
		yield return new WaitForSeconds(0.05f);
		if ((FacingRight))
		{
			Instantiate(Projectile[2], ProjectileSpawns[0].position, ProjectileSpawns[0].rotation);
		}
		if ((FacingLeft))
		{
			Instantiate(Projectile[3], ProjectileSpawns[1].position, ProjectileSpawns[1].rotation);
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(WeaponProperties[1]);
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingUp");
		yield return new WaitForSeconds(0.05f);
		RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmIdleWeaponTexture[CurrentCostumeIDs[1]];
		yield return new WaitForSeconds(WeaponProperties[2]);
		Firing = false;
	}

	/// <summary>
	/// Type 5 spawns projectiles 4 and 5 as they are. Other ranged weapons get arrows with x
	/// velocity ±25. A ray check follows at 0.1 s, and Firing clears after speed1 + speed2 in
	/// total, so 0.3 + 0.2 locks firing for 0.5 s.
	/// </summary>
	public virtual IEnumerator RangedWeapon()
	{
		Firing = true;
		HeldWeapon.GetComponent<Animation>().Play("RangedWeaponFire");
		if ((WeaponType[CurrentWeaponEquipped] == 5))
		{
			if ((FacingRight))
			{
				Instantiate(Projectile[4], ProjectileSpawns[0].position, ProjectileSpawns[0].rotation);
			}
			if ((FacingLeft))
			{
				Instantiate(Projectile[5], ProjectileSpawns[1].position, ProjectileSpawns[1].rotation);
			}
		}
		else
		{
			if ((FacingRight))
			{
				FP = (GameObject)Instantiate(Projectile[0], ProjectileSpawns[0].position, ProjectileSpawns[0].rotation);
				Vector3 velocity = FP.GetComponent<Rigidbody>().velocity;
				velocity.x = 25;
				FP.GetComponent<Rigidbody>().velocity = velocity;
			}
			if ((FacingLeft))
			{
				FP = (GameObject)Instantiate(Projectile[1], ProjectileSpawns[1].position, ProjectileSpawns[1].rotation);
				Vector3 velocity = FP.GetComponent<Rigidbody>().velocity;
				velocity.x = -25;
				FP.GetComponent<Rigidbody>().velocity = velocity;
			}
		}
		yield return new WaitForSeconds(0.1f);
		RaycastEnemy = true;
		yield return new WaitForSeconds(WeaponProperties[1] + WeaponProperties[2] - 0.1f);
		Firing = false;
	}

	/// <summary>
	/// Advances the walking frame, wrapping from 9 back to 0. After FrameSpeed it sets the token
	/// again so Update starts the next step.
	/// </summary>
	public virtual IEnumerator Animate()
	{
		if (CurrentFrame < 9)
		{
			CurrentFrame++;
		}
		else
		{
			CurrentFrame = 0;
		}
		yield return new WaitForSeconds(FrameSpeed);
		AnimationReset = true;
	}

	/// <summary>
	/// A fixed 3 s lunge. While Thrusting is set, FixedUpdate checks for hits in the moving
	/// direction every 0.1 s and Update slows movement. After the upswing it waits speed1, then
	/// restores the speed.
	/// </summary>
	public virtual IEnumerator Thrust()
	{
		GetComponent<AudioSource>().PlayOneShot(RunningAudio);
		Thrusting = true;
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingDown");
		RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmAttackTexture[CurrentCostumeIDs[1]];
		yield return new WaitForSeconds(3f);
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingUp");
		yield return new WaitForSeconds(0.05f);
		RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmIdleWeaponTexture[CurrentCostumeIDs[1]];
		yield return new WaitForSeconds(WeaponProperties[1]);
		Thrusting = false;
		MoveSpeed = BaseMoveSpeed;
	}

	/// <summary>
	/// The hit is checked 0.05 s into the swing. Type 2 weapons ask for a second check on the
	/// upswing. Slashing clears after 0.1 + speed1 + speed2 seconds.
	/// </summary>
	public virtual IEnumerator SlashWeapon()
	{
		Slashing = true;
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingDown");
		RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmAttackTexture[CurrentCostumeIDs[1]];
		yield return new WaitForSeconds(0.05f);
		RaycastEnemy = true;
		yield return new WaitForSeconds(WeaponProperties[1]);
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingUp");
		if ((WeaponProperties[0] == 2))
		{
			RaycastEnemy = true;
		}
		yield return new WaitForSeconds(0.05f);
		RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmIdleWeaponTexture[CurrentCostumeIDs[1]];
		yield return new WaitForSeconds(WeaponProperties[2]);
		Slashing = false;
	}

	/// <summary>
	/// The spin asks for nine hit checks: one at 0.05 s, then eight each paired with a facing flip
	/// 0.115 s apart. Eight flips leave the player facing the way it started. It ends after 0.97 +
	/// speed1 seconds and has no speed2 recovery.
	/// </summary>
	public virtual IEnumerator Swing()
	{
		SwingAttacking = true;
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingDown");
		RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmAttackTexture[CurrentCostumeIDs[1]];
		yield return new WaitForSeconds(0.05f);
		RaycastEnemy = true;
		yield return new WaitForSeconds(0.115f);
		if ((FacingRight))
		{
			FacingLeft = true;
			FacingRight = false;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(0.115f);
		if ((FacingRight))
		{
			FacingLeft = true;
			FacingRight = false;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(0.115f);
		if ((FacingRight))
		{
			FacingLeft = true;
			FacingRight = false;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(0.115f);
		if ((FacingRight))
		{
			FacingLeft = true;
			FacingRight = false;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(0.115f);
		if ((FacingRight))
		{
			FacingLeft = true;
			FacingRight = false;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(0.115f);
		if ((FacingRight))
		{
			FacingLeft = true;
			FacingRight = false;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(0.115f);
		if ((FacingRight))
		{
			FacingLeft = true;
			FacingRight = false;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(0.115f);
		if ((FacingRight))
		{
			FacingLeft = true;
			FacingRight = false;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		RaycastEnemy = true;
		yield return new WaitForSeconds(WeaponProperties[1] - 0.05f);
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingUp");
		if ((WeaponProperties[0] == 2))
		{
			RaycastEnemy = true;
		}
		yield return new WaitForSeconds(0.05f);
		RenderObject[1].GetComponent<Renderer>().material.mainTexture = ArmIdleWeaponTexture[CurrentCostumeIDs[1]];
		SwingAttacking = false;
	}

	/// <summary>
	/// Records the throw direction and the thrown weapon index. It replaces the selected slot's ID
	/// (slot 1 gets 68, slot 2 gets 69), then asks for the hit check after 0.125 s. Because
	/// Throwing is already set, FixedUpdate takes its throw branch.
	/// </summary>
	public virtual IEnumerator ThrowWeapon()
	{
		if ((FacingRight))
		{
			ThrowingRight = true;
			ThrowingLeft = false;
		}
		if ((FacingLeft))
		{
			ThrowingRight = false;
			ThrowingLeft = true;
		}
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingDown");
		ThrownWeapon = CurrentWeaponEquipped;
		GetComponent<AudioSource>().PlayOneShot(KnifeThrow);
		if ((HHOGUI.WeaponSlotSelected == 1))
		{
			HHOGUI.WeaponSlot1ID = 68;
		}
		if ((HHOGUI.WeaponSlotSelected == 2))
		{
			HHOGUI.WeaponSlot2ID = 69;
		}
		yield return new WaitForSeconds(0.125f);
		HeldWeapon.GetComponent<Animation>().Play("WeaponSwingUp");
		RaycastEnemy = true;
	}

	/// <summary>
	/// Handles pending hit requests, then thrust hits, then the wall and ground probes that Update
	/// reads on the next frame.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if ((RaycastEnemy))
		{
			RaycastEnemy = false;
			if (!Throwing)
			{
				// The melee hit needs a ray from TraPoint[4] within weapon range that strikes a
				// collider tagged "Enemy". Knockback sets both x and y to knockback +
				// TotalBuffs[4]. A WeaponKnockback of 3 with buff 1 gives 3.1 + 1 = 4.1, or
				// 3.1×1.75 + 1 = 6.425 with DealDouble.
				if ((FacingRight && Physics.Raycast(TraPoint[4].position, new Vector3(1, 0, 0), out hit, WeaponProperties[3]) && hit.collider.transform.tag == "Enemy"))
				{
					if (!DealDouble)
					{
						Vector3 velocity = hit.rigidbody.velocity;
						velocity.y = WeaponProperties[5] + TotalBuffs[4];
						hit.rigidbody.velocity = velocity;
						velocity = hit.rigidbody.velocity;
						velocity.x = WeaponProperties[5] + TotalBuffs[4];
						hit.rigidbody.velocity = velocity;
					}
					else
					{
						Vector3 velocity = hit.rigidbody.velocity;
						velocity.y = WeaponProperties[5] * 1.75f + TotalBuffs[4];
						hit.rigidbody.velocity = velocity;
						velocity = hit.rigidbody.velocity;
						velocity.x = WeaponProperties[5] * 1.75f + TotalBuffs[4];
						hit.rigidbody.velocity = velocity;
					}
					DamageEnemy();
				}
				// This mirrors the right-hand check from TraPoint[5], with the x push negated so
				// the enemy is pushed leftward.
				if ((FacingLeft && Physics.Raycast(TraPoint[5].position, new Vector3(-1, 0, 0), out hit, WeaponProperties[3]) && hit.collider.transform.tag == "Enemy"))
				{
					if (!DealDouble)
					{
						Vector3 velocity = hit.rigidbody.velocity;
						velocity.y = WeaponProperties[5] + TotalBuffs[4];
						hit.rigidbody.velocity = velocity;
						velocity = hit.rigidbody.velocity;
						velocity.x = -(WeaponProperties[5] + TotalBuffs[4]);
						hit.rigidbody.velocity = velocity;
					}
					else
					{
						Vector3 velocity = hit.rigidbody.velocity;
						velocity.y = WeaponProperties[5] * 1.75f;
						hit.rigidbody.velocity = velocity;
						velocity = hit.rigidbody.velocity;
						velocity.x = -(WeaponProperties[5] * 1.75f + TotalBuffs[4]);
						hit.rigidbody.velocity = velocity;
					}
					DamageEnemy();
				}
			}
			else
			{
				// The throw ray has a fixed length of 5 and accepts any collider. Loot is spawned
				// at the struck object, moved 0.51 toward the player, or 5 units ahead when
				// nothing is hit. Its name is the thrown index + 116 as text, so index 3 gives
				// "119". Only enemies get the 4× knockback and damage.
				if ((ThrowingLeft))
				{
					ThrowingLeft = false;
					if (Physics.Raycast(TraPoint[5].position, new Vector3(-1, 0, 0), out hit, 5))
					{
						SI = (GameObject)Instantiate(Loot, hit.transform.position, hit.transform.rotation);
						SI.name = (ThrownWeapon + 116).ToString();
						Vector3 position = SI.transform.position;
						position.x += 0.51f;
						SI.transform.position = position;
						if (hit.collider.transform.tag == "Enemy")
						{
							Vector3 velocity = hit.rigidbody.velocity;
							velocity.y = WeaponProperties[5] * 4f;
							hit.rigidbody.velocity = velocity;
							velocity = hit.rigidbody.velocity;
							velocity.x = -(WeaponProperties[5] * 4f + TotalBuffs[4]);
							hit.rigidbody.velocity = velocity;
							DamageEnemy();
						}
					}
					else
					{
						SI = (GameObject)Instantiate(Loot, transform.position, transform.rotation);
						SI.name = (ThrownWeapon + 116).ToString();
						Vector3 position = SI.transform.position;
						position.x -= 5f;
						SI.transform.position = position;
					}
				}
				if ((ThrowingRight))
				{
					ThrowingRight = false;
					if (Physics.Raycast(TraPoint[4].position, new Vector3(1, 0, 0), out hit, 5))
					{
						SI = (GameObject)Instantiate(Loot, hit.transform.position, hit.transform.rotation);
						SI.name = (ThrownWeapon + 116).ToString();
						Vector3 position = SI.transform.position;
						position.x -= 0.51f;
						SI.transform.position = position;
						if (hit.collider.transform.tag == "Enemy")
						{
							Vector3 velocity = hit.rigidbody.velocity;
							velocity.y = WeaponProperties[5] * 4f + TotalBuffs[4];
							hit.rigidbody.velocity = velocity;
							velocity = hit.rigidbody.velocity;
							velocity.x = WeaponProperties[5] * 4f + TotalBuffs[4];
							hit.rigidbody.velocity = velocity;
							DamageEnemy();
							StartCoroutine(ResetThrow());
						}
					}
					else
					{
						SI = (GameObject)Instantiate(Loot, transform.position, transform.rotation);
						SI.name = (ThrownWeapon + 116).ToString();
						Vector3 position = SI.transform.position;
						position.x += 5f;
						SI.transform.position = position;
					}
				}
				// Clears Throwing after 0.5 s. This covers throws that never reach DamageEnemy,
				// which otherwise clears the flag itself.
				StartCoroutine(ResetThrow());
			}
		}
		// Thrust checks use the moving direction rather than the facing direction, and run only
		// when ThrustReset allows. Their knockback is 1.25× upward and 1.75× sideways, plus
		// TotalBuffs[4].
		if ((Thrusting && MovingRight && ThrustReset))
		{
			StartCoroutine(ResetThrust());
			ThrustReset = false;
			if (Physics.Raycast(TraPoint[4].position, new Vector3(1, 0, 0), out hit, WeaponProperties[3]) && hit.collider.transform.tag == "Enemy")
			{
				Vector3 velocity = hit.rigidbody.velocity;
				velocity.y = WeaponProperties[5] * 1.25f + TotalBuffs[4];
				hit.rigidbody.velocity = velocity;
				velocity = hit.rigidbody.velocity;
				velocity.x = WeaponProperties[5] * 1.75f + TotalBuffs[4];
				hit.rigidbody.velocity = velocity;
				DamageEnemy();
			}
		}
		if ((Thrusting && MovingLeft && ThrustReset))
		{
			StartCoroutine(ResetThrust());
			ThrustReset = false;
			if ((Physics.Raycast(TraPoint[5].position, new Vector3(-1, 0, 0), out hit, WeaponProperties[3]) && 
				hit.collider.transform.tag == "Enemy"))
			{
				Vector3 velocity = hit.rigidbody.velocity;
				velocity.y = WeaponProperties[5] * 1.25f + TotalBuffs[4];
				hit.rigidbody.velocity = velocity;
				velocity = hit.rigidbody.velocity;
				velocity.x = -(WeaponProperties[5] * 1.75f + TotalBuffs[4]);
				hit.rigidbody.velocity = velocity;
				DamageEnemy();
			}
		}
		// Any collider within 0.55 of TraPoint[1] or 0.5 of TraPoint[2] blocks movement that way,
		// whatever its tag.
		if ((Physics.Raycast(TraPoint[1].position, new Vector3(1, 0, 0), 0.55f) || Physics.Raycast(TraPoint[2].position, new Vector3(1, 0, 0), 0.5f)))
		{
			CanMoveRight = false;
		}
		else
		{
			CanMoveRight = true;
		}
		if ((Physics.Raycast(TraPoint[1].position, new Vector3(-1, 0, 0), 0.55f) || Physics.Raycast(TraPoint[2].position, new Vector3(-1, 0, 0), 0.5f)))
		{
			CanMoveLeft = false;
		}
		else
		{
			CanMoveLeft = true;
		}
		// Grounded when either foot probe finds a collider within 0.2 below.
		if ((Physics.Raycast(TraPoint[0].position, new Vector3(0, -1, 0), 0.2f) || Physics.Raycast(TraPoint[3].position, new Vector3(0, -1, 0), 0.2f)))
		{
			Grounded = true;
		}
		else
		{
			Grounded = false;
		}
	}

	/// <summary>
	/// Two paths. When Fly or Zombie attacking is set, the target comes from that AI's static
	/// Target and its Damage is subtracted. Otherwise the target is the collider in hit, and the
	/// weapon groups below decide the damage, decapitation and confusion.
	/// </summary>
	public virtual void DamageEnemy()
	{
		if ((FlyAttacking || ZombieAttacking))
		{
			if ((ZombieAttacking))
			{
				if (!((HHOAAI.Target) == null))
				{
					ParticleSpawn = HHOAAI.Target;
				}
			}
			if ((FlyAttacking))
			{
				if (!((HHOAFAI.Target) == null))
				{
					ParticleSpawn = HHOAFAI.Target;
				}
			}
		}
		else
		{
			ParticleSpawn = hit.collider.transform;
		}
		// Names are compared exactly, including the "(Clone)" suffix that Instantiate adds. Each
		// matching name spawns its particle and picks HHOAI, HHOFAI or LANRAVANFinalBoss. Some
		// particle indices are shared: 8, 16 and 24 each serve two enemy kinds.
		if (!((ParticleSpawn) == null))
		{
			if (((ParticleSpawn.transform.name == "Enemy-Zombie(Clone)" || ParticleSpawn.transform.name == "Enemy-ZombieD(Clone)") || ParticleSpawn.transform.name == "Enemy-SewerZombie(Clone)" || 
				ParticleSpawn.transform.name == "Enemy-SewerZombieS(Clone)" || ParticleSpawn.transform.name == "Enemy-GraveyardZombie(Clone)" || ParticleSpawn.transform.name == "Enemy-ChilledZombie(Clone)" || ParticleSpawn.transform.name == "Enemy-ChilledZombie(D)(Clone)"))
			{
				Instantiate(EnemyHitParticles[0], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Skeleton(Clone)" || ParticleSpawn.transform.name == "Enemy-SkeletonWA(Clone)"))
			{
				Instantiate(EnemyHitParticles[1], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Mummy(Clone)" || ParticleSpawn.transform.name == "Enemy-MummyS(Clone)"))
			{
				Instantiate(EnemyHitParticles[2], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-Knight(Clone)" || ParticleSpawn.transform.name == "Enemy-KnightS(Clone)" || ParticleSpawn.transform.name == "Enemy-KnightWA(Clone)" || 
				ParticleSpawn.transform.name == "Enemy-KnightD(Clone)" || ParticleSpawn.transform.name == "Enemy-ArcherC(Clone)" || ParticleSpawn.transform.name == "Enemy-ArcherB(Clone)")))
			{
				Instantiate(EnemyHitParticles[3], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-BoneLord(Clone)"))
			{
				Instantiate(EnemyHitParticles[4], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Ghost(Clone)" || ParticleSpawn.transform.name == "Enemy-GhostA(Clone)"))
			{
				Instantiate(EnemyHitParticles[5], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Wight(Clone)" || ParticleSpawn.transform.name == "Enemy-WightS(Clone)"))
			{
				Instantiate(EnemyHitParticles[6], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-Revenant(Clone)" || ParticleSpawn.transform.name == "Enemy-RevenantS(Clone)" || ParticleSpawn.transform.name == "Enemy-RevenantD(Clone)" || 
				ParticleSpawn.transform.name == "Enemy-RevenantWA(Clone)" || ParticleSpawn.transform.name == "Enemy-RevenantB(Clone)" || ParticleSpawn.transform.name == "Enemy-RevenantC(Clone)")))
			{
				Instantiate(EnemyHitParticles[7], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-DarkGhost(Clone)" || ParticleSpawn.transform.name == "Enemy-DarkGhostA(Clone)"))
			{
				Instantiate(EnemyHitParticles[8], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Golem(Clone)" || ParticleSpawn.transform.name == "Enemy-GolemSP(Clone)"))
			{
				Instantiate(EnemyHitParticles[9], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-Cursed(Clone)" || ParticleSpawn.transform.name == "Enemy-CursedS(Clone)" || ParticleSpawn.transform.name == "Enemy-CursedWA(Clone)")))
			{
				Instantiate(EnemyHitParticles[10], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-Goblin(Clone)" || ParticleSpawn.transform.name == "Enemy-GoblinS(Clone)" || ParticleSpawn.transform.name == "Enemy-GoblinA(Clone)" || 
				ParticleSpawn.transform.name == "Enemy-GoblinSP(Clone)")))
			{
				Instantiate(EnemyHitParticles[11], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-ShadowDweller(Clone)"))
			{
				Instantiate(EnemyHitParticles[8], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-ShadowMen"))
			{
				Instantiate(EnemyHitParticles[12], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-MusicBall1"))
			{
				Instantiate(EnemyHitParticles[13], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-MusicBall2"))
			{
				Instantiate(EnemyHitParticles[14], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-MusicBall3"))
			{
				Instantiate(EnemyHitParticles[15], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Swarm(Clone)"))
			{
				Instantiate(EnemyHitParticles[16], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Death(Clone)"))
			{
				Instantiate(EnemyHitParticles[17], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Woodsmen"))
			{
				Instantiate(EnemyHitParticles[18], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-ForestSwarm(Clone)"))
			{
				Instantiate(EnemyHitParticles[19], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Bat(Clone)" || ParticleSpawn.transform.name == "Enemy-DemonBat(Clone)" || ParticleSpawn.transform.name == "Enemy-IceBat(Clone)"))
			{
				Instantiate(EnemyHitParticles[20], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-DarkBat(Clone)" || ParticleSpawn.transform.name == "Enemy-DarkBat(D)(Clone)"))
			{
				Instantiate(EnemyHitParticles[21], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-Suffering(Clone)" || ParticleSpawn.transform.name == "Enemy-SufferingD(Clone)" || ParticleSpawn.transform.name == "Enemy-SufferingW(Clone)" || 
				ParticleSpawn.transform.name == "Enemy-SufferingA(Clone)")))
			{
				Instantiate(EnemyHitParticles[22], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Bug(Clone)"))
			{
				Instantiate(EnemyHitParticles[16], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-DemonChild(Clone)"))
			{
				Instantiate(EnemyHitParticles[24], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Demone"))
			{
				Instantiate(EnemyHitParticles[24], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Demonlord"))
			{
				Instantiate(EnemyHitParticles[25], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "LANRAVANFinalBoss";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Rat(Clone)"))
			{
				Instantiate(EnemyHitParticles[26], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Twins"))
			{
				Instantiate(EnemyHitParticles[27], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Pirate(Clone)" || ParticleSpawn.transform.name == "Enemy-PirateS(Clone)"))
			{
				Instantiate(EnemyHitParticles[28], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Bandit(Clone)" || ParticleSpawn.transform.name == "Enemy-BanditD(Clone)"))
			{
				Instantiate(EnemyHitParticles[29], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Diver(Clone)"))
			{
				Instantiate(EnemyHitParticles[30], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-UndeadShadow(Clone)" || ParticleSpawn.transform.name == "Enemy-UndeadShadowC(Clone)" || ParticleSpawn.transform.name == "Enemy-UndeadShadowH(Clone)")))
			{
				Instantiate(EnemyHitParticles[31], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-MusicBall4"))
			{
				Instantiate(EnemyHitParticles[32], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-WraithBat(Clone)"))
			{
				Instantiate(EnemyHitParticles[33], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-WraithSwarm(Clone)" || ParticleSpawn.transform.name == "Enemy-WraithSwarmS(Clone)")))
			{
				Instantiate(EnemyHitParticles[34], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOFAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-Deceased(Clone)" || ParticleSpawn.transform.name == "Enemy-DeceasedF(Clone)" || ParticleSpawn.transform.name == "Enemy-DeceasedW(Clone)")))
			{
				Instantiate(EnemyHitParticles[35], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			// This name spawns no particle. It sets the ending-movie flag while still taking
			// damage through HHOFAI.
			if ((ParticleSpawn.transform.name == "Enemy-TrueCrytpo"))
			{
				LANRAVANEndingMovie.EndingMovie = true;
				AIToDamage = "HHOFAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Alien(Clone)"))
			{
				Instantiate(EnemyHitParticles[36], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-Spider(Clone)" || ParticleSpawn.transform.name == "Enemy-JumperSpider(Clone)")))
			{
				Instantiate(EnemyHitParticles[37], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-DarkSpider(Clone)" || ParticleSpawn.transform.name == "Enemy-DarkJumper(Clone)")))
			{
				Instantiate(EnemyHitParticles[38], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if (((ParticleSpawn.transform.name == "Enemy-Executioner(Clone)" || ParticleSpawn.transform.name == "Enemy-Executioner(A)(Clone)")))
			{
				Instantiate(EnemyHitParticles[39], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Slave(Clone)"))
			{
				Instantiate(EnemyHitParticles[40], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			if ((ParticleSpawn.transform.name == "Enemy-Caveman(Clone)" || ParticleSpawn.transform.name == "Enemy-Caveman(SP)(Clone)"))
			{
				Instantiate(EnemyHitParticles[41], ParticleSpawn.transform.position, ParticleSpawn.transform.rotation);
				AIToDamage = "HHOAI";
			}
			// Health is read and written by name through Boo runtime services, with op_Subtraction
			// resolved at run time, so the AI's Health type decides the arithmetic.
			if ((ZombieAttacking && ParticleSpawn.GetComponent(AIToDamage) != null))
			{
				RuntimeServices.SetProperty(ParticleSpawn.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(ParticleSpawn.GetComponent(AIToDamage), "Health"), HHOAAI.Damage));
				ZombieAttacking = false;
			}
			else if ((FlyAttacking && ParticleSpawn.GetComponent(AIToDamage) != null))
			{
				RuntimeServices.SetProperty(ParticleSpawn.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(ParticleSpawn.GetComponent(AIToDamage), "Health"), HHOAFAI.Damage));
				FlyAttacking = false;
			}
			else
			{
				// A thrown hit deals (WeaponDamage[ThrownWeapon] + b3 + b6 + b10×1.5) × 3, where b
				// is TotalBuffs. Damage 5 with b10 = 2 gives (5+3)×3 = 24. The group blocks below
				// still run for CurrentWeaponEquipped.
				if ((Throwing))
				{
					RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), ((WeaponDamage[ThrownWeapon] + TotalBuffs[3] + TotalBuffs[6] + TotalBuffs[10] * 1.5f) * 3f)));
					Throwing = false;
				}
				// A single roll from 0 to 99 serves every chance check in this call, so a roll
				// under TotalBuffs[13] = 10 decapitates a headed HHOAI enemy 10% of the time.
				// Overlapping checks on one weapon do not stack.
				int chance = UnityEngine.Random.Range(0, 100);
				if ((AIToDamage == "HHOAI" && !(chance >= TotalBuffs[13]) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
				{
					RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
				}
				// Group A deals damage + b3 + b5. Weapon 22 also confuses on rolls 0 to 11, a 12%
				// chance.
				if ((CurrentWeaponEquipped == 0 || CurrentWeaponEquipped == 1 || CurrentWeaponEquipped == 8 || CurrentWeaponEquipped == 22 || CurrentWeaponEquipped == 29 || CurrentWeaponEquipped == 34 || CurrentWeaponEquipped == 37 || 
					CurrentWeaponEquipped == 43 || CurrentWeaponEquipped == 51 || CurrentWeaponEquipped == 54 || CurrentWeaponEquipped == 60 || CurrentWeaponEquipped == 66 || CurrentWeaponEquipped == 68 || 
					CurrentWeaponEquipped == 69 || CurrentWeaponEquipped == 70 || CurrentWeaponEquipped == 78 || CurrentWeaponEquipped == 101 || CurrentWeaponEquipped == 109 || CurrentWeaponEquipped == 110 || CurrentWeaponEquipped == 117))
				{
					RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), (WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[3] + TotalBuffs[5])));
					if ((CurrentWeaponEquipped == 22 && chance < 12))
					{
						UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
					}
				}
				// Group B deals damage + b3 + b6. Weapon 88 decapitates at 8%, weapon 23 confuses
				// at 5% and weapon 113 at 8%.
				if ((CurrentWeaponEquipped == 2 || CurrentWeaponEquipped == 9 || CurrentWeaponEquipped == 18 || CurrentWeaponEquipped == 23 || CurrentWeaponEquipped == 35 || CurrentWeaponEquipped == 38 || CurrentWeaponEquipped == 44 || 
					CurrentWeaponEquipped == 61 || CurrentWeaponEquipped == 71 || CurrentWeaponEquipped == 79 || CurrentWeaponEquipped == 87 || CurrentWeaponEquipped == 88 || CurrentWeaponEquipped == 106 || 
					CurrentWeaponEquipped == 113 || CurrentWeaponEquipped == 119))
				{
					if ((AIToDamage == "HHOAI" && CurrentWeaponEquipped == 88 && chance < 8 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
					}
					if ((CurrentWeaponEquipped == 23 && chance < 5))
					{
						UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
					}
					if ((CurrentWeaponEquipped == 113 && chance < 8))
					{
						UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
					}
					RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), (WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[3] + TotalBuffs[6])));
				}
				// Group C deals damage + b3 + b7, divided by 2.5 during a thrust: damage 10 gives
				// 4 per thrust tick. Weapon 114 confuses at 18%, or 3% while thrusting. Weapon 116
				// confuses on rolls 71 to 99, 29%.
				if ((CurrentWeaponEquipped == 3 || CurrentWeaponEquipped == 15 || CurrentWeaponEquipped == 19 || CurrentWeaponEquipped == 26 || CurrentWeaponEquipped == 30 || CurrentWeaponEquipped == 39 || CurrentWeaponEquipped == 45 || 
					CurrentWeaponEquipped == 56 || CurrentWeaponEquipped == 62 || CurrentWeaponEquipped == 72 || CurrentWeaponEquipped == 80 || CurrentWeaponEquipped == 105 || CurrentWeaponEquipped == 114 || CurrentWeaponEquipped == 116))
				{
					if (!Thrusting)
					{
						if ((CurrentWeaponEquipped == 114 && chance < 18))
						{
							UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
						}
						if ((CurrentWeaponEquipped == 116 && chance > 70))
						{
							UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
						}
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), (WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[3] + TotalBuffs[7])));
					}
					else
					{
						if ((CurrentWeaponEquipped == 114 && chance < 3))
						{
							UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
						}
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), ((WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[3] + TotalBuffs[7]) / 2.5f)));
					}
				}
				// Group D deals damage + b3 + b8, ×1.75 with DealDouble. Base decapitation is 5%,
				// raised to 12% for weapon 13, 20% for weapon 90, and 30% or 90% with DealDouble
				// for weapon 98. Weapon 112 confuses on rolls 6 to 17, 12%.
				if ((CurrentWeaponEquipped == 4 || CurrentWeaponEquipped == 10 || CurrentWeaponEquipped == 13 || CurrentWeaponEquipped == 27 || CurrentWeaponEquipped == 31 || CurrentWeaponEquipped == 36 || CurrentWeaponEquipped == 40 || 
					CurrentWeaponEquipped == 46 || CurrentWeaponEquipped == 52 || CurrentWeaponEquipped == 57 || CurrentWeaponEquipped == 63 || CurrentWeaponEquipped == 73 || CurrentWeaponEquipped == 81 || CurrentWeaponEquipped == 90 || 
					CurrentWeaponEquipped == 91 || CurrentWeaponEquipped == 94 || CurrentWeaponEquipped == 97 || CurrentWeaponEquipped == 98 || CurrentWeaponEquipped == 102 || CurrentWeaponEquipped == 112))
				{
					if ((AIToDamage == "HHOAI" && chance < 5 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
					}
					if ((AIToDamage == "HHOAI" && CurrentWeaponEquipped == 13 && chance < 12 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
					}
					if (!DealDouble)
					{
						if ((AIToDamage == "HHOAI" && CurrentWeaponEquipped == 98 && chance < 30 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
						{
							RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
						}
					}
					else if ((AIToDamage == "HHOAI" && CurrentWeaponEquipped == 98 && chance < 90 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
					}
					if ((CurrentWeaponEquipped == 112 && chance > 5 && chance < 18))
					{
						UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
					}
					if ((AIToDamage == "HHOAI" && CurrentWeaponEquipped == 90 && chance < 20 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
					}
					if (!DealDouble)
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), (WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[3] + TotalBuffs[8])));
					}
					else
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), ((WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[3] + TotalBuffs[8]) * 1.75f)));
					}
				}
				// Group E deals damage + b3 + b9, ×1.75 with DealDouble. Decapitation is 4%, or
				// 15% for weapon 89.
				if ((CurrentWeaponEquipped == 5 || CurrentWeaponEquipped == 11 || CurrentWeaponEquipped == 20 || CurrentWeaponEquipped == 32 || CurrentWeaponEquipped == 41 || CurrentWeaponEquipped == 47 || CurrentWeaponEquipped == 53 || 
					CurrentWeaponEquipped == 64 || CurrentWeaponEquipped == 67 || CurrentWeaponEquipped == 74 || CurrentWeaponEquipped == 82 || CurrentWeaponEquipped == 89 || CurrentWeaponEquipped == 92 || CurrentWeaponEquipped == 95 || CurrentWeaponEquipped == 103))
				{
					if ((AIToDamage == "HHOAI" && chance < 4 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
					}
					if ((AIToDamage == "HHOAI" && CurrentWeaponEquipped == 89 && chance < 15 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
					}
					if (!DealDouble)
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), (WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[3] + TotalBuffs[9])));
					}
					else
					{
						RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), ((WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[3] + TotalBuffs[9]) * 1.75f)));
					}
				}
				// Group F adds only b10 to the weapon's damage, without the general b3 bonus.
				if ((CurrentWeaponEquipped == 6 || CurrentWeaponEquipped == 7 || CurrentWeaponEquipped == 12 || CurrentWeaponEquipped == 16 || CurrentWeaponEquipped == 21 || CurrentWeaponEquipped == 28 || CurrentWeaponEquipped == 33 || 
					CurrentWeaponEquipped == 42 || CurrentWeaponEquipped == 48 || CurrentWeaponEquipped == 49 || CurrentWeaponEquipped == 55 || CurrentWeaponEquipped == 58 || CurrentWeaponEquipped == 75 || CurrentWeaponEquipped == 76 || 
					CurrentWeaponEquipped == 83 || CurrentWeaponEquipped == 84 || CurrentWeaponEquipped == 86 || CurrentWeaponEquipped == 99 || CurrentWeaponEquipped == 100))
				{
					RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), (WeaponDamage[CurrentWeaponEquipped] + TotalBuffs[10])));
				}
				// Group G deals bare weapon damage with no buffs. Weapon 115 then decapitates on
				// rolls 0 to 29 and confuses on rolls 56 to 99, 44%.
				if ((CurrentWeaponEquipped == 14 || CurrentWeaponEquipped == 17 || CurrentWeaponEquipped == 24 || CurrentWeaponEquipped == 25 || CurrentWeaponEquipped == 50 || CurrentWeaponEquipped == 59 || 
					CurrentWeaponEquipped == 65 || CurrentWeaponEquipped == 77 || CurrentWeaponEquipped == 85 || CurrentWeaponEquipped == 93 || CurrentWeaponEquipped == 96 || CurrentWeaponEquipped == 104 || CurrentWeaponEquipped == 111 || CurrentWeaponEquipped == 115))
				{
					RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Health", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "Health"), WeaponDamage[CurrentWeaponEquipped]));
				}
				if ((AIToDamage == "HHOAI" && CurrentWeaponEquipped == 115 && chance < 30 && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent(AIToDamage), "HasHead"), true)))
				{
					RuntimeServices.SetProperty(hit.collider.GetComponent(AIToDamage), "Decapitate", true);
				}
				if ((CurrentWeaponEquipped == 115 && chance > 55))
				{
					UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
				}
				if ((ConfuseEnemy))
				{
					UnityRuntimeServices.Invoke(hit.collider.GetComponent(AIToDamage), "GetConfused", new object[0], typeof(MonoBehaviour));
					ConfuseEnemy = false;
				}
				// DealDouble is cleared only on this normal path. ConfuseEnemy is cleared on every
				// path just below.
				DealDouble = false;
			}
			ConfuseEnemy = false;
		}
	}

	/// <summary>
	/// Fallback that ends a throw 0.5 s after FixedUpdate handles it, so the throw branch is not
	/// taken again on the next hit request.
	/// </summary>
	public virtual IEnumerator ResetThrow()
	{
		yield return new WaitForSeconds(0.5f);
		Throwing = false;
	}
}
