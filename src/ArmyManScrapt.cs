/// <summary>
/// Attaches to an object but does nothing; Start and Update are empty.
/// </summary>
[System.Serializable]
public class ArmyManScrapt : UnityEngine.MonoBehaviour {

    public virtual void Start() {
    }

    public virtual void Update() {
    }
}
