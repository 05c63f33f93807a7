/// <summary>
/// When the object is created over the network, turns its Camera on only for the instance whose
/// NetworkView belongs to this player, and off for the others.
/// </summary>
[System.Serializable]
public class networkcam : UnityEngine.MonoBehaviour {

    public virtual void OnNetworkInstantiate(UnityEngine.NetworkMessageInfo msg) {
        // x and the repeated GetComponent calls all refer to this object's single Camera
        // component.
        UnityEngine.Camera x = GetComponent<UnityEngine.Camera>();
        if (GetComponent<UnityEngine.NetworkView>().isMine) {
            GetComponent<UnityEngine.Camera>().enabled = true;
            x.enabled = true;
        }
        else {
            x.enabled = false;
            GetComponent<UnityEngine.Camera>().enabled = false;
        }
    }
}
