/*
 * Spawns a networked player at this object's pose once the level loads, and on disconnect clears
 * that player's buffered RPCs and network objects.
 */
using UnityEngine;

[System.Serializable]
public class SpawnPrefab : MonoBehaviour
{
    public Transform playerPrefab;

    public virtual void OnNetworkLoadedLevel()
    {
        Network.Instantiate(playerPrefab, transform.position, transform.rotation, 0);
    }

    public virtual void OnPlayerDisconnected(NetworkPlayer player)
    {
        Debug.Log("Server destroying player");
        Network.RemoveRPCs(player, 0);
        Network.DestroyPlayerObjects(player);
    }
}
