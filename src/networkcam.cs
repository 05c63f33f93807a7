/// <summary>
/// When the object is created over the network, turns its Camera on only for the instance whose
/// NetworkView belongs to this player, and off for the others.
/// </summary>
[System.Serializable]
public class networkcam : UnityEngine.MonoBehaviour {
    public networkcam() {
    }

    public virtual void OnNetworkInstantiate(UnityEngine.NetworkMessageInfo msg) {
        bool y = true;
        // x and the repeated GetComponent calls all refer to this object's single Camera
        // component.
        UnityEngine.Camera x = ((UnityEngine.Component) this).GetComponent<UnityEngine.Camera>();
        if (((UnityEngine.Component) this).GetComponent<UnityEngine.NetworkView>().isMine==y) {
            ((UnityEngine.Behaviour) ((UnityEngine.Component) this).GetComponent<UnityEngine.Camera>()).enabled = true;
            ((UnityEngine.Behaviour) x).enabled = true;
        }
        else {
            ((UnityEngine.Behaviour) x).enabled = false;
            ((UnityEngine.Behaviour) ((UnityEngine.Component) this).GetComponent<UnityEngine.Camera>()).enabled = false;
        }
    }
}
