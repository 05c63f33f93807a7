/*
 * Fires a networked bullet from the spawn point when Fire1 is released, pushing it along this
 * object's forward axis with Force. LateUpdate decides each frame whether shooting is allowed, so
 * only the owner of the NetworkView fires, and it can make the object itself the spawn point.
 */
using UnityEngine;

    [System.Serializable]
public class OverNetworkShoot : MonoBehaviour
{
    public Transform bullet;
    public Transform spawnpoint;
    public int Force;
    public bool autoSpawnpoint;
    public bool canControl;

    public OverNetworkShoot()
    {
        Force = 2000;
        canControl = true;
    }

    public virtual void Update()
    {
        if (canControl && Input.GetButtonUp("Fire1"))
        {
            Transform clone;
            clone = (Transform)Network.Instantiate(bullet, spawnpoint.position, transform.rotation, 0);
            // Apply a force to this shell in its forward direction
            clone.GetComponent<Rigidbody>().AddForce(transform.forward * Force);
        }
    }

    public virtual void LateUpdate()
    {
        if (this.GetComponent<NetworkView>().isMine) canControl = true;
        else { canControl = false; }
        if (autoSpawnpoint) { spawnpoint = transform; }
    }
}
