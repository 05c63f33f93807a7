/*
 * Drives one enemy that walks toward a target, jumps obstacles, knocks foes back and drops loot or
 * candy when its health falls below zero. Start randomizes speed, health and depth, then scales
 * them by difficulty. Update picks a target, decides whether to close in, moves and swaps leg
 * textures, while FixedUpdate casts short rays to set Grounded and to block or jump at walls.
 * Target, Damage and Transport are static, so every instance shares them.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine.Internal;

[System.Serializable]
public class HHOAAI : MonoBehaviour
{
    [System.NonSerialized]
    static public Transform Target;
    public Transform Player;
    public Texture[] LegWalkingTexture;
    public Texture IdleTexture;
    public Texture JumpTexture;
    public GameObject GroupedTextures;
    public GameObject Legs;
    public float MoveSpeed;
    public float FrameSpeed;
    public bool FacingRight;
    public bool FacingLeft;
    public bool CanMoveLeft;
    public bool CanMoveRight;
    public float Health;
    public float MinStartingHealth;
    public float MaxStartingHealth;
    public bool AnimationReset;
    public int CurrentFrame;
    public bool MoveCloser;
    public float xDistance;
    public Transform[] TraPoint;
    public bool Grounded;
    public int KnockBack;
    public int DamageDamage;
    public float DamageMultplier;
    public GameObject LootDrop;
    public int CandyGiveAmountMin;
    public int CandyGiveAmountMax;
    /// <summary>
    /// Rolled as 0 to 3 in Start; only 0 gives the loot drop, a one-in-four chance.
    /// </summary>
    private int LootChance;
    private bool Deathing;
    private GameObject II;
    public string[] IDNumbers;
    public GameObject DeathParticles;
    public GameObject Candy;
    public Transform Storage;
    public bool DontDropItem;
    public bool Jumper;
    public bool CanDamage;
    [System.NonSerialized]
    static public int Damage = 8;
    [System.NonSerialized]
    static public bool Transport;
    public float SetDistance;
    public HHOAAI()
    {
        MoveSpeed = 2;
        CanMoveLeft = true;
        CanMoveRight = true;
        Health = 50;
        MinStartingHealth = 45;
        MaxStartingHealth = 55;
        MoveCloser = true;
        Grounded = true;
        KnockBack = 5;
        DamageDamage = 6;
        DamageMultplier = 1;
        CanDamage = true;
        SetDistance = 1.25f;
    }

    /// <summary>
    /// Among Enemy-tagged objects not named Spawn or FleshMound and lying within 8 units of the
    /// Player, picks the one nearest the Player, measured from the Player rather than this enemy,
    /// and stores it in Target. When nothing qualifies, Target keeps its previous value.
    /// </summary>
    public virtual GameObject FindClosestEnemy()
    {
        GameObject[] gos = null;
        gos = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = Player.position;
        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (go.gameObject != null)
            {
                if (curDistance < distance && go.gameObject.name != "Spawn" && go.gameObject.name != "FleshMound")
                {
                    if (Vector3.Distance(Player.transform.position, go.gameObject.transform.position) < 8)
                    {
                        Target = go.transform;
                        distance = curDistance;
                    }
                }
            }
        }
        return closest;
    }

    public virtual void OnEnable()
    {
        AnimationReset = true;
        Transport = true;
    }

    /// <summary>
    /// Runs as a coroutine: the random values apply at once, but difficulty scaling waits 0.01
    /// seconds, so the enemy briefly has unscaled stats.
    /// </summary>
    public virtual IEnumerator Start()
    {
        Damage = DamageDamage;
        // Jitters speed by up to 0.1 either way; the default 2 becomes a value from 1.9 to 2.1.
        MoveSpeed = Random.Range(MoveSpeed - 0.1f, MoveSpeed + 0.1f);
        LootChance = Random.Range(0, 4);
        Health = Random.Range(MinStartingHealth, MaxStartingHealth);
        AnimationReset = true;
        Player = GameObject.FindWithTag("Player").transform;
        Vector3 position = GroupedTextures.transform.position;
        position.z = Random.Range(0.1f, 0.4f);
        GroupedTextures.transform.position = position;
        yield return new WaitForSeconds(0.01f);
        // With health 50 and speed 2, difficulty 0 gives 37.5 and 1.75, difficulty 2 about 58.3
        // and 2.25, and difficulty 3 about 66.7 and 2.4.
        if (LANRAVANGeneralCommands.GameDifficulty == 0) { Health -= Health / 4; MoveSpeed -= MoveSpeed / 8; }
        if (LANRAVANGeneralCommands.GameDifficulty == 1) { }
        if (LANRAVANGeneralCommands.GameDifficulty == 2) { Health += Health / 6; MoveSpeed += MoveSpeed / 8; }
        if (LANRAVANGeneralCommands.GameDifficulty == 3) { DamageDamage *= 2; DamageMultplier *= 2; Health += Health / 3; MoveSpeed += MoveSpeed / 5; }
        // Before stage 11, any speed above 4.2 is pulled down to 3.8.
        if (MoveSpeed > 4.2f && LANRAVANDoorCommand.StagesGoneThrough < 11) MoveSpeed = 3.8f;
    }

    /// <summary>
    /// Adds 1 or 2 to HHOGUI.BarAdd and spawns a drop plus death particles under Storage, which
    /// Update sets just before it can call this.
    /// </summary>
    public virtual void Death()
    {
        HHOGUI.BarAdd += Random.Range(1, 3);
        if (LootChance == 0 && !DontDropItem)
        {
            II = (GameObject)Instantiate(LootDrop, transform.position, transform.rotation);
            II.name = IDNumbers[Random.Range(0, IDNumbers.Length)];
            II.transform.parent = Storage.transform;
        }
        else
        {
            II = (GameObject)Instantiate(Candy, transform.position, transform.rotation);
            // Candy is named with its amount, from CandyGiveAmountMin to CandyGiveAmountMax; min 2
            // and max 5 give 2, 3, 4 or 5.
            II.name = Random.Range(CandyGiveAmountMin, CandyGiveAmountMax + 1).ToString();
            II.transform.parent = Storage.transform;
        }
        II = (GameObject)Instantiate(DeathParticles, transform.position, transform.rotation);
        II.transform.parent = Storage.transform;
        Destroy(gameObject);
    }


    public virtual void Update()
    {
        // Damage grows with stages: DamageDamage 6 and multiplier 1.5 give 12 at stage 4, and at
        // stage 3 the 10.5 is truncated to 10.
        Damage = (int)(DamageDamage + (LANRAVANDoorCommand.StagesGoneThrough) * DamageMultplier);
        // Drops a foe target once it is more than 8 units from the Player or inactive, the same
        // radius FindClosestEnemy uses.
        if (Target != null) { if (Vector3.Distance(Player.transform.position, Target.transform.position) > 8 || Target.gameObject.activeInHierarchy == false) Target = null; }
        if (Transport)
        {
            Transport = false;
            Vector3 position = transform.position;
            position.x = Player.position.x;
            transform.position = position;
            position = transform.position;
            position.y = Player.position.y;
            transform.position = position;
        }
        FindClosestEnemy();
        if (Target == null) { Target = Player; MoveCloser = true; }
        Storage = GameObject.FindWithTag("Storage").transform;
        // Death needs health strictly below zero; exactly 0 still lives.
        if (!(Health >= 0) && !Deathing) Death();
        // While the player is dead, or for Jumper enemies, it sets upward velocity 12.5 whenever
        // grounded and shows the jump texture in the air.
        if (LANRAVANController.Dead || Jumper)
        {
            if (Grounded)
            {
                Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
                velocity.y = 12.5f;
                transform.GetComponent<Rigidbody>().velocity = velocity;
            }
            else
            {
                Legs.GetComponent<Renderer>().material.mainTexture = JumpTexture;
            }
        }
        if (!LANRAVANController.Dead)
        {
            // Simplifies to 1 / (5 × MoveSpeed) seconds per frame: speed 2 gives 0.1, so faster
            // enemies step their legs faster.
            FrameSpeed = (MoveSpeed * 2) / ((MoveSpeed * 10) * MoveSpeed);
            // Faces left when the target lies to the left; at equal x it faces right.
            if (!(transform.position.x - Target.transform.position.x <= 0))
            {
                FacingRight = false;
                FacingLeft = true;
            }
            else
            {
                FacingLeft = false;
                FacingRight = true;
            }
            xDistance = transform.position.x - Target.transform.position.x;
            // Foe targets are attacked: within 0.35 on x the enemy stops, and it strikes if it is
            // also within 0.65 overall and off cooldown.
            if (Target != Player && Target.gameObject.name != "FleshMound")
            {
                if (!(xDistance >= 0.35f) && !(xDistance <= -0.35f))
                {
                    if (CanDamage)
                    {
                        if (Vector3.Distance(transform.position, Target.transform.position) < 0.65f)
                        {
                            if (Target.gameObject.name != "FleshMound")
                            {
                                // The cooldown flag drops here, and DamagerReset, started only for
                                // a target with a Rigidbody, raises it again after 1.25 seconds.
                                CanDamage = false;
                                if (Target.GetComponent<Rigidbody>() != null)
                                {
                                    StartCoroutine(DamagerReset());
                                    LANRAVANController.ZombieAttacking = true;
                                    if (FacingRight)
                                    {
                                        // Adds KnockBack, 5 by default, to the target's upward
                                        // velocity; the x line adds 0, so horizontal speed is
                                        // kept, and both facings act the same.
                                        Vector3 velocity = Target.GetComponent<Rigidbody>().velocity;
                                        velocity.y += KnockBack;
                                        Target.GetComponent<Rigidbody>().velocity = velocity;
                                        velocity = Target.GetComponent<Rigidbody>().velocity;
                                        velocity.x += 0;
                                        Target.GetComponent<Rigidbody>().velocity = velocity;
                                    }
                                    if (FacingLeft)
                                    {
                                        Vector3 velocity = Target.GetComponent<Rigidbody>().velocity;
                                        velocity.y += KnockBack;
                                        Target.GetComponent<Rigidbody>().velocity = velocity;
                                        velocity = Target.GetComponent<Rigidbody>().velocity;
                                        velocity.x += 0;
                                        Target.GetComponent<Rigidbody>().velocity = velocity;
                                    }
                                }
                            }
                        }
                    }
                    MoveCloser = false;
                }
                else
                {
                    MoveCloser = true;
                }
            }
            else
            {
                // Player targets are followed to a random spacing: outside SetDistance on x the
                // enemy walks and re-rolls it from 0.7 to 2.5 every frame, so it halts within
                // whichever value was last drawn.
                if ((transform.position.x - Player.transform.position.x) >= SetDistance || (transform.position.x - Player.transform.position.x) <= -SetDistance)
                {
                    SetDistance = Random.Range(0.7f, 2.5f);
                    MoveCloser = true;
                }
                else
                {
                    MoveCloser = false;
                }
            }
            if (FacingRight) GroupedTextures.transform.localScale = new Vector3(1, 1, 1);
            if (FacingLeft) GroupedTextures.transform.localScale = new Vector3(-1, 1, 1);
            // Grounded enemies walk at MoveSpeed when closing in and idle otherwise; airborne ones
            // drift at MoveSpeed / 2.25, about 0.89 for speed 2.
            if (Grounded)
            {
                if (MoveCloser)
                {
                    Legs.GetComponent<Renderer>().material.mainTexture = LegWalkingTexture[CurrentFrame];
                    if (FacingRight && CanMoveRight)
                        transform.Translate(Vector3.right * MoveSpeed * Time.deltaTime);
                    if (FacingLeft && CanMoveLeft) transform.Translate(Vector3.left * MoveSpeed * Time.deltaTime);
                }
                else
                {
                    Legs.GetComponent<Renderer>().material.mainTexture = IdleTexture;
                }
            }
            else
            {
                Legs.GetComponent<Renderer>().material.mainTexture = JumpTexture;
                if (FacingRight && CanMoveRight) transform.Translate(Vector3.right * (MoveSpeed / 2.25f) * Time.deltaTime);
                if (FacingLeft && CanMoveLeft) transform.Translate(Vector3.left * (MoveSpeed / 2.25f) * Time.deltaTime);
            }
            // The AnimationReset gate keeps only one Animate coroutine pending, so the frame
            // advances once per FrameSpeed rather than once per Update.
            if (AnimationReset)
            {
                StartCoroutine(Animate());
                AnimationReset = false;
            }
        }
    }
    public virtual IEnumerator DamagerReset()
    {
        yield return new WaitForSeconds(1.25f);
        CanDamage = true;
    }

    /// <summary>
    /// TraPoint needs four points: 0 and 3 cast 0.1 down to detect ground, and 1 and 2 cast 0.55
    /// and 0.5 sideways to detect walls. A blocked side stops walking that way and, when the enemy
    /// is grounded and facing it, sets upward velocity 12.5 to hop over.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (Physics.Raycast(TraPoint[0].position, new Vector3(0, -1, 0), 0.1f) || Physics.Raycast(TraPoint[3].position, new Vector3(0, -1, 0), 0.1f)) Grounded = true; else { Grounded = false; }
        if (Physics.Raycast(TraPoint[1].position, new Vector3(1, 0, 0), 0.55f) || Physics.Raycast(TraPoint[2].position, new Vector3(1, 0, 0), 0.5f))
        {
            CanMoveRight = false;
            if (Grounded && FacingRight)
            {
                Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
                velocity.y = 12.5f;
                transform.GetComponent<Rigidbody>().velocity = velocity;
            }
        }
        else
        {
            CanMoveRight = true;
        }
        if (Physics.Raycast(TraPoint[1].position, new Vector3(-1, 0, 0), 0.55f) || Physics.Raycast(TraPoint[2].position, new Vector3(-1, 0, 0), 0.5f))
        {
            CanMoveLeft = false;
            if (Grounded && FacingLeft)
            {
                Vector3 velocity = transform.GetComponent<Rigidbody>().velocity;
                velocity.y = 12.5f;
                transform.GetComponent<Rigidbody>().velocity = velocity;
            }
        }
        else
        {
            CanMoveLeft = true;
        }
    }
    /// <summary>
    /// Cycles CurrentFrame through 0 to 9, so LegWalkingTexture needs ten textures, then waits
    /// FrameSpeed before allowing the next step.
    /// </summary>
    public virtual IEnumerator Animate()
    {
        if (CurrentFrame < 9) { CurrentFrame += 1; } else CurrentFrame = 0;
        yield return new WaitForSeconds(FrameSpeed);
        AnimationReset = true;
    }
}
