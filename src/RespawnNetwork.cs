/*
 * Moves the locally owned player to spawn once NetworkHealth flags it dead, then clears the flag
 * and refills health.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class RespawnNetwork : MonoBehaviour
{
    public static Transform Player;
    public Transform spawn;
    
    public virtual void Update()
    {
        // Player is assigned by NetworkHealth.OnNetworkInstantiate for the locally owned player.
        if (Player != null && Player.GetComponent<UnityEngine.NetworkView>().isMine)
        {
            if (NetworkHealth.dead)
            {
                Player.transform.position = spawn.position;
                NetworkHealth.health = 100;
                NetworkHealth.dead = false;
            }
        }
    }
}
