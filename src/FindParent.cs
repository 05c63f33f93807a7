/// <summary>
/// Every frame, reparents this object under the static target shared by all instances; a null
/// target leaves it at the root.
/// </summary>
[System.Serializable]
public class FindParent : UnityEngine.MonoBehaviour {
    [System.NonSerialized] public static UnityEngine.Transform target;

    public virtual void Update() {
        transform.parent = FindParent.target;
    }
}
