/*
 * Turns the NetworkInterpolatedTransform component off on the locally owned copy of a networked
 * object and on for remote copies, so only copies moved by the network are smoothed.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class InterpolateControl : MonoBehaviour
{
    public virtual void OnNetworkInstantiate(NetworkMessageInfo msg)
    {
        if (GetComponent<UnityEngine.NetworkView>().isMine)
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(GetComponent("NetworkInterpolatedTransform"), "enabled", false);
        }
        else
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(GetComponent("NetworkInterpolatedTransform"), "enabled", true);
        }
    }
}
