/*
 * Drives a stationary enemy that plays an idle animation and releases a random number of swarms
 * before shrivelling. Start picks the count and starts two coroutine chains. ReleaseSwarmWait and
 * ReleaseSwarm pass control back to Update through the ReleaseNewSwarm flag, and AnimationCycle
 * does the same through AnimationSet. When no release is running and the count is 0, Update untags
 * the object and shows the shrivelled frame. Animations needs at least 6 textures and Audio at
 * least 6 clips.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LANRAVANFleshMound : MonoBehaviour{

  public AudioClip[] Audio;
  bool AnimationSet;
  public Texture[] Animations;
  /// <summary>
  /// The integer Random.Range excludes the max, so the defaults give 2 to 6 swarms.
  /// </summary>
  int ReleaseSwarmAmount = 1;
  public int SwarmReleaseSpeed = 6;
  bool ReleasingSwarm;
  GameObject II;
  public GameObject TextureID;
  public int MaxSwarms = 7;
  public int MinSwarms = 2;
  public Transform HoleSpawn;
  public GameObject Swarm;
  public GameObject Chunks;
  public Transform Storage;
  bool ReleaseNewSwarm;
  
  bool CanShrivel;
  
  public GameObject Tagged;
  public virtual IEnumerator Start() 
  { 
    Tagged.tag = "Enemy";
    StartCoroutine(AnimationCycle());
    ReleaseSwarmAmount = Random.Range(MinSwarms, MaxSwarms);
    StartCoroutine(ReleaseSwarmWait()); 
    yield return new WaitForSeconds(0.01f);
    // Set after the first frame, so only later re-enables reach the OnEnable shrivel path.
    CanShrivel = true;
  }


  public virtual IEnumerator ReleaseSwarmWait() 
  {
    // The delay scales with SwarmReleaseSpeed. A value of 6 gives between 2.4 and 15 seconds.
    yield return new WaitForSeconds(Random.Range(SwarmReleaseSpeed/2.5f, SwarmReleaseSpeed*2.5f)); 
    ReleasingSwarm = true;
    StartCoroutine(ReleaseSwarm());
  }

  public virtual IEnumerator AnimationCycle() 
  { 
    yield return new WaitForSeconds(Random.Range(0.45f, 2.0f));
    TextureID.GetComponent<Renderer>().material.mainTexture = Animations[1]; 
    // Idle sounds use clips 0 to 2, and release sounds use clips 3 to 5.
    GetComponent<AudioSource>().PlayOneShot(Audio[Random.Range(0,3)]);
    yield return new WaitForSeconds(Random.Range(0.45f, 2.0f)); 
    AnimationSet = true;
  }
  public virtual void OnEnable() 
  {
    // Re-enabling after Start zeroes the count, so Update shrivels the mound at once.
    if (CanShrivel) 
    {
      ReleaseSwarmAmount = 0;
      ReleasingSwarm = false;
    }
  }
  public virtual void Update() 
  {
    // Once shrivelled, nothing else in Update runs, so a pending ReleaseNewSwarm after the last
    // release is ignored.
    if (ReleasingSwarm == false && ReleaseSwarmAmount == 0) 
    { 
      Tagged.tag = "Untagged";
      TextureID.GetComponent<Renderer>().material.mainTexture = Animations[5]; 
    } 
    else 
    {
    if (ReleaseNewSwarm) 
    { 
      ReleaseNewSwarm = false; 
      StartCoroutine(ReleaseSwarmWait()); 
    }

    Storage = GameObject.FindWithTag("Storage").transform;
    // The idle cycle is restarted only between releases, so it never overwrites the release
    // frames.
    if (AnimationSet && ReleasingSwarm == false) 
    { 
      AnimationSet = false;

      StartCoroutine(AnimationCycle());
      TextureID.GetComponent<Renderer>().material.mainTexture = Animations[0];
    }
    }
  }
  public virtual IEnumerator ReleaseSwarm() 
  { 
    // Decrements first, so the final release brings the count to 0 and the mound shrivels when it
    // finishes. The Chunks and Swarm are spawned under Storage, which Update refreshes.
    ReleaseSwarmAmount -= 1; 
    TextureID.GetComponent<Renderer>().material.mainTexture = Animations[1]; 
    yield return new WaitForSeconds(0.3f);
    TextureID.GetComponent<Renderer>().material.mainTexture = Animations[2]; 
    yield return new WaitForSeconds(0.3f);
    TextureID.GetComponent<Renderer>().material.mainTexture = Animations[3]; 
    yield return new WaitForSeconds(0.4f);
    TextureID.GetComponent<Renderer>().material.mainTexture = Animations[4]; 
    II = (GameObject)Instantiate(Chunks, HoleSpawn.position, HoleSpawn.rotation); 
    II.transform.parent = Storage.transform;
    yield return new WaitForSeconds(0.01f);
    GetComponent<AudioSource>().PlayOneShot(Audio[Random.Range(3,6)]);
    II = (GameObject)Instantiate(Swarm, HoleSpawn.position, HoleSpawn.rotation); 
    II.transform.parent = Storage.transform;
    yield return new WaitForSeconds(0.25f);
    TextureID.GetComponent<Renderer>().material.mainTexture = Animations[3]; 
    yield return new WaitForSeconds(0.2f);
    TextureID.GetComponent<Renderer>().material.mainTexture = Animations[2]; 
    yield return new WaitForSeconds(0.2f);
    ReleasingSwarm = false;
    ReleaseNewSwarm = true;
  }
}
