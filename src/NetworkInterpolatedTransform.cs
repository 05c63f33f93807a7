/*
 * The interpolation component of a networked object, the one its NetworkView observes. Each state
 * update, OnSerializeNetworkView writes the object's position and rotation on the owner and reads
 * the owner's latest ones on a remote copy. While enabled (InterpolateControl turns it on for remote
 * copies only), Update moves the copy smoothly toward the last state it read.
 */
using System;
using UnityEngine;

[Serializable]
public class NetworkInterpolatedTransform : MonoBehaviour
{
    private Vector3 position;
    private Quaternion rotation;
    private bool received;

    public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
    {
        Vector3 pos = transform.position;
        Quaternion rot = transform.rotation;
        stream.Serialize(ref pos);
        stream.Serialize(ref rot);
        if (!stream.isWriting)
        {
            position = pos;
            rotation = rot;
            received = true;
        }
    }

    public virtual void Update()
    {
        if (received)
        {
            transform.position = Vector3.Lerp(transform.position, position, Time.deltaTime * 10);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 10);
        }
    }
}
