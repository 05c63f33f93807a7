/*
 * Drives a ground-walking boss that chases the player along x, deals contact damage with
 * knockback, and repeatedly summons a DemonChild. Start randomises stats, scales them by
 * GameDifficulty, then starts the Summoning loop. Update reads the IsSummoning, Grounded and
 * CanMove flags to pick the leg texture and movement. FixedUpdate sets Grounded and the CanMove
 * flags with raycasts. Summoning and Animate are restarted from Update through the Summon and
 * AnimationReset flags. When Health drops below zero, Death spawns a reward and particles under
 * Storage and destroys the boss.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LANRAVANFinalBoss : MonoBehaviour{

  public Transform Player;

  public Texture[] LegWalkingTexture;
  public Texture IdleTexture;
  public Texture JumpTexture;
  public Texture[] SummoningTextures;
  public GameObject GroupedTextures;
  public GameObject Legs;
  public GameObject Arms;
  public float MoveSpeed = 2;
  public float FrameSpeed;
  public GameObject DemonChild;
  /// <summary>
  /// True while the summon animation plays; it blocks walking and contact damage.
  /// </summary>
  bool IsSummoning;
  /// <summary>
  /// Set by Summoning after its cooldown so that Update starts the next summon.
  /// </summary>
  bool Summon;
  public AudioClip SummonAudio;

  public bool FacingRight;
  public bool FacingLeft;
  
  public bool CanMoveLeft = true;
  public bool CanMoveRight = true;
  public float Health = 50;
  public float MinStartingHealth = 45;
  public float MaxStartingHealth = 55;
  
  /// <summary>
  /// Update restarts Animate while this is true, so the leg frame keeps cycling.
  /// </summary>
  public bool AnimationReset;
  /// <summary>
  /// Leg walk frame from 0 to 3, advanced by Animate; it also indexes LegWalkingTexture, so that
  /// array needs at least 4 entries.
  /// </summary>
  public int CurrentFrame;
  public bool MoveCloser = true;
  public float xDistance;

  /// <summary>
  /// Probe origins used by FixedUpdate: 0 and 3 cast downward for ground, 1 and 2 cast sideways for
  /// walls, so at least 4 entries are required.
  /// </summary>
  public Transform[] TraPoint;
  public bool Grounded = true;
  public int Damage = 1;
  public int KnockBack = 5;
  public GameObject LootDrop;
  public int CandyGiveAmountMin;
  public int CandyGiveAmountMax;
  /// <summary>
  /// Picked from 0 to 3, since the integer Random.Range excludes its max; only 0 gives LootDrop, a
  /// 1 in 4 chance.
  /// </summary>
  int LootChance;
  bool Deathing;
  GameObject II;
  public string[] IDNumbers;
  public GameObject DeathParticles;
  public GameObject Candy;
  public Transform Storage;
  public bool DontDropItem;
  
  public bool Jumper;
  
  public GameObject Head;
  public GameObject DecapitatedHead;
  public GameObject SpawnedHead;
  public bool HasHead = true;
  public bool Decapitate;
  /// <summary>
  /// Unity stops a behaviour's coroutines when it is disabled, so this makes Update start Animate
  /// again after re-enabling.
  /// </summary>
  public virtual void OnEnable() 
  { 
    AnimationReset = true;
  }
  public virtual void GetConfused()
  {}
  public virtual System.Collections.IEnumerator Start()
  { 
    Head = transform.Find("Textures/Head/ID0").gameObject;

	  // Jitters speed by up to 0.1 either way, so a MoveSpeed of 2 becomes something between 1.9
	  // and 2.1.
	  MoveSpeed = Random.Range(MoveSpeed -0.1f, MoveSpeed +0.1f);
    LootChance = Random.Range (0,4);
    Health = Random.Range(MinStartingHealth, MaxStartingHealth); 
    
    AnimationReset = true;
    Player = GameObject.FindWithTag ("Player").transform;
    // Pushes the sprite group to a random z between 0.1 and 0.4, which separates overlapping
    // sprites in depth.
    float depth = Random.Range(0.1f, 0.4f); 
    Vector3 texturePosition = GroupedTextures.transform.position; 
    texturePosition.z = depth; 
    GroupedTextures.transform.position = texturePosition;
    // Difficulty scaling waits for this short delay before it is applied.
    yield return new WaitForSeconds(0.01f);
    
    if (LANRAVANGeneralCommands.GameDifficulty == 0) 
    { 
      // Easy difficulty: a Health of 50 becomes 37.5 and a MoveSpeed of 2 becomes 1.75.
      Health -= Health/4;
      MoveSpeed -= MoveSpeed/8;
    }
    if (LANRAVANGeneralCommands.GameDifficulty == 1) 
    {
    } 
    if (LANRAVANGeneralCommands.GameDifficulty == 2) 
    { 
      Health += Health/6;
      MoveSpeed += MoveSpeed/8;
    } 
    if (LANRAVANGeneralCommands.GameDifficulty == 3) 
    { 
      Damage *= 2;
      // Hardest difficulty: a Health of 50 becomes about 66.7, MoveSpeed 2 becomes 2.4, and Damage
      // doubles.
      Health += Health/3;
      MoveSpeed += MoveSpeed/5;
    } 
    StartCoroutine(Summoning());

  }
  public virtual void Death() 
  {
    // Integer Random.Range gives 1 or 2.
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
    // The candy amount is stored as the object's name; the +1 makes CandyGiveAmountMax inclusive.
    II.name = Random.Range(CandyGiveAmountMin, CandyGiveAmountMax + 1).ToString();
    II.transform.parent = Storage.transform;
    }
    
    II = (GameObject)Instantiate(DeathParticles, transform.position, transform.rotation);
    II.transform.parent = Storage.transform;
    Destroy(gameObject);

  }
  public virtual void Update() 
  {
    if (Summon) 
    {

      StartCoroutine(Summoning()); 
      Summon = false;
    }
    if (Decapitate) 
    {

      MoveSpeed -= MoveSpeed/4; 
      Health -= Health/2;
      Decapitate = false;
      HasHead = false;
      SpawnedHead = (GameObject)Instantiate(DecapitatedHead, transform.position, transform.rotation);
      SpawnedHead.GetComponent<Renderer>().material.mainTexture = Head.GetComponent<Renderer>().material.mainTexture;
      Head.active = false;
    }
    // Refetched every frame because Death parents its spawned objects under Storage.
    Storage  = GameObject.FindWithTag("Storage").transform;
    // Death runs only once Health is negative; exactly 0 still counts as alive.
    if (Health >= 0 || Deathing)
    { } 
    else
    { Death();}

    // The two ifs have no braces, so the else binds to the inner Grounded check. While the player
    // is dead or Jumper is set, the boss jumps whenever it is grounded and shows the jump texture
    // in the air.
    if (LANRAVANController.Dead || Jumper) 
    if (Grounded) 
    { 
      Vector3 jumpVelocity = transform.GetComponent<Rigidbody>().velocity; 
      jumpVelocity.y = 12.5f; 
      transform.GetComponent<Rigidbody>().velocity = jumpVelocity;
    } 
    else { Legs.GetComponent<Renderer>().material.mainTexture = JumpTexture; }
    
    if (LANRAVANController.Dead == false)
    { 
      FrameSpeed = (MoveSpeed*2) / (MoveSpeed*10 * MoveSpeed);
      

      if (transform.position.x - Player.position.x > 0) 
      { 
        FacingRight = false;
        FacingLeft = true;
      } 
      else 
      { 
        FacingLeft = false;
        FacingRight = true;
      }
      // Positive means the boss is to the right of the player.
      xDistance = transform.position.x -Player.position.x;
            
      // Contact range means being within 1 unit on x and within 1.5 units in 3D. For example, an
      // xDistance of 0.8 and a distance of 1.2 counts as contact, while an xDistance of 1.0 does
      // not.
      if (xDistance >= 1 || xDistance <= -1 || Vector3.Distance(transform.position, Player.position) >= 1.5f)
      {
        MoveCloser = true;
      } 
      else
      {
        if (IsSummoning == false) 
        {
          if (HHOGUI.CanTakeDamage) 
          { 
            // Clearing CanTakeDamage stops repeat hits on later frames until other code sets it
            // again.
            HHOGUI.CanTakeDamage = false;
            HHOGUI.TakenDamage = true;
            HHOGUI.CurrentHearts -= Damage;
            if (FacingRight) 
            { 
              // Velocity is re-read and written per axis. The player is thrown up by KnockBack and
              // away from the boss on x, which is positive when the boss faces right.
              Vector3 knockBackVelocity = Player.GetComponent<Rigidbody>().velocity; 
              knockBackVelocity.y = KnockBack; 
              Player.GetComponent<Rigidbody>().velocity = knockBackVelocity; 
              knockBackVelocity = Player.GetComponent<Rigidbody>().velocity; 
              knockBackVelocity.x = KnockBack; 
              Player.GetComponent<Rigidbody>().velocity = knockBackVelocity;
            } 
            if (FacingLeft) 
            { 
              Vector3 knockBackVelocity = Player.GetComponent<Rigidbody>().velocity; 
              knockBackVelocity.y = KnockBack; 
              Player.GetComponent<Rigidbody>().velocity = knockBackVelocity; 
              knockBackVelocity = Player.GetComponent<Rigidbody>().velocity; 
              knockBackVelocity.x = -KnockBack; 
              Player.GetComponent<Rigidbody>().velocity = knockBackVelocity;
            }
          } 
          MoveCloser = false;
        }
        else
        {
          MoveCloser = true;
        }
      } 
      // Mirroring the whole texture group on x flips every part of the sprite together.
      if (FacingRight) { GroupedTextures.transform.localScale = new Vector3(1, 1, 1); } 
      if (FacingLeft) { GroupedTextures.transform.localScale = new Vector3(-1, 1, 1); }   
    if (Grounded) 
    { 
    if (MoveCloser && IsSummoning == false) 
    { 
	    Legs.GetComponent<Renderer>().material.mainTexture = LegWalkingTexture[CurrentFrame];
      // Movement happens only on walk frames 0 and 2, so the boss advances in steps rather than
      // gliding.
      if (CurrentFrame == 0 || CurrentFrame == 2) 
      { 
        if (FacingRight && CanMoveRight) { transform.Translate(Vector3.right * MoveSpeed * Time.deltaTime); } 
        if (FacingLeft && CanMoveLeft) { transform.Translate(Vector3.left * MoveSpeed * Time.deltaTime); }
      }
    } 
    else 
    { 
      Legs.GetComponent<Renderer>().material.mainTexture = IdleTexture;
    }
    } 
    else 
    {
	    Legs.GetComponent<Renderer>().material.mainTexture = JumpTexture;
      // Airborne drift is slower. With a MoveSpeed of 2 it is about 0.89 units per second.
      if (FacingRight && CanMoveRight) { transform.Translate(Vector3.right * MoveSpeed/2.25f * Time.deltaTime); } 
      if (FacingLeft && CanMoveLeft) { transform.Translate(Vector3.left * MoveSpeed/2.25f * Time.deltaTime); }
    }
    if (AnimationReset) 
    { 
      StartCoroutine(Animate()); 
      AnimationReset = false;
    }
    }
  }


  /// <summary>
  /// Plays the summon sound and alternates head frames 2 and 3 for seven 0.35 s waits, about 2.45 s
  /// in all. It then restores the idle arm and head, spawns a DemonChild, waits 8 to 15 s and sets
  /// Summon, which makes Update call it again. SummoningTextures needs at least 5 entries, and the
  /// object needs an AudioSource.
  /// </summary>
  public virtual System.Collections.IEnumerator Summoning() 
  {
    IsSummoning = true;
    GetComponent<AudioSource>().PlayOneShot(SummonAudio);
    Arms.GetComponent<Renderer>().material.mainTexture = SummoningTextures[0];
    Head.GetComponent<Renderer>().material.mainTexture = SummoningTextures[2];
    yield return new WaitForSeconds(0.35f);
    Head.GetComponent<Renderer>().material.mainTexture = SummoningTextures[3];
    yield return new WaitForSeconds(0.35f);
    Head.GetComponent<Renderer>().material.mainTexture = SummoningTextures[2];
    yield return new WaitForSeconds(0.35f);
    Head.GetComponent<Renderer>().material.mainTexture = SummoningTextures[3];
    yield return new WaitForSeconds(0.35f);
    Head.GetComponent<Renderer>().material.mainTexture = SummoningTextures[2];
    yield return new WaitForSeconds(0.35f);
    Head.GetComponent<Renderer>().material.mainTexture = SummoningTextures[3];
    yield return new WaitForSeconds(0.35f);
    Head.GetComponent<Renderer>().material.mainTexture = SummoningTextures[2];
    yield return new WaitForSeconds(0.35f);
    Head.GetComponent<Renderer>().material.mainTexture = SummoningTextures[4];
    Arms.GetComponent<Renderer>().material.mainTexture = SummoningTextures[1];
    IsSummoning = false;
    Instantiate(DemonChild, transform.position, transform.rotation);
    yield return new WaitForSeconds(Random.Range(8f, 15f));
    Summon = true;

  }
  public virtual void FixedUpdate() 
  { 
    // Grounded holds if either downward probe hits a collider, within 0.25 units from point 0 or
    // 0.1 units from point 3.
    if (Physics.Raycast(TraPoint[0].position, new Vector3(0, -1,0), 0.25f) || Physics.Raycast(TraPoint[3].position, new Vector3(0, -1,0), 0.1f)) { Grounded = true; } else { Grounded = false; }

    // A wall within 1.1 units from point 1 or 0.5 units from point 2 blocks movement that way. If
    // the boss is grounded and facing that way, it also jumps to try to clear the obstacle.
    if (Physics.Raycast(TraPoint[1].position, new Vector3(1, 0, 0), 1.1f) || Physics.Raycast(TraPoint[2].position, new Vector3(1, 0, 0), 0.5f)) 
    { CanMoveRight = false; 
    if (Grounded && FacingRight) 
    { Vector3 jumpVelocity = transform.GetComponent<Rigidbody>().velocity; 
    jumpVelocity.y = 12.5f; 
    transform.GetComponent<Rigidbody>().velocity = jumpVelocity; }
    } else { CanMoveRight = true; }

    if (Physics.Raycast(TraPoint[1].position, new Vector3(-1, 0, 0), 1.1f) || Physics.Raycast(TraPoint[2].position, new Vector3(-1, 0, 0), 0.5f)) 
    { CanMoveLeft = false; 
    if (Grounded && FacingLeft) 
    { Vector3 jumpVelocity = transform.GetComponent<Rigidbody>().velocity; 
    jumpVelocity.y = 12.5f; 
    transform.GetComponent<Rigidbody>().velocity = jumpVelocity; }
    } else { CanMoveLeft = true; }
  }

  /// <summary>
  /// Advances the frame through 0, 1, 2, 3 and back to 0 once every 0.45 s, with one step per run.
  /// Setting AnimationReset lets Update start the next step, which keeps a single chain running.
  /// </summary>
  public virtual System.Collections.IEnumerator Animate() 
  { 
    if (CurrentFrame < 3) { CurrentFrame++; } else { CurrentFrame = 0; } 
    yield return new WaitForSeconds(0.45f);
    AnimationReset = true;

  }
}
