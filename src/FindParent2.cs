/// <summary>
/// Works like FindParent but keeps its own static target, so its objects can follow a different
/// parent.
/// </summary>
[System.Serializable]
public class FindParent2 : UnityEngine.MonoBehaviour {
    [System.NonSerialized] public static UnityEngine.Transform target;

    public virtual void Update() {
        transform.parent = FindParent2.target;
    }
}
