/*
 * Destroys its own object on its first collision, whatever it hits, without checking tags or
 * spawning anything.
 */
using UnityEngine;

[System.Serializable]
public class OnCollideDestroy : MonoBehaviour
{
    public GameObject player;
    public string playerstag;
    public Transform explosion;
    [System.NonSerialized]
    static public bool Updatenow;
    public OnCollideDestroy()
    {
        playerstag = "Player";
    }

    public virtual void OnCollisionEnter(Collision hit)
    {
        Destroy(gameObject);
    }
}
