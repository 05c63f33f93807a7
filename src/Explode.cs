/// <summary>
/// Destroys its object ten seconds after it starts, or shortly after a collision, spawning a copy
/// of the Explosion prefab where the object then is.
/// </summary>
[System.Serializable]
public class Explode : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Explosion;
    public Explode() {
    }
    public virtual System.Collections.IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds((float) 10);
        UnityEngine.Object.Destroy((UnityEngine.Object) ((UnityEngine.Component) this).gameObject);
    }

    public virtual System.Collections.IEnumerator OnCollisionEnter() {
        // The explosion is placed at the position the object holds after this 0.05 second wait,
        // not at the moment of contact, and takes the object's own rotation.
        yield return new UnityEngine.WaitForSeconds(0.05f);
        UnityEngine.Object.Instantiate((UnityEngine.Object) this.Explosion, ((UnityEngine.Component) this).transform.position, ((UnityEngine.Component) this).transform.rotation);
        UnityEngine.Object.Destroy((UnityEngine.Object) ((UnityEngine.Component) this).gameObject);
    }
}
