/// <summary>
/// Destroys its object ten seconds after it starts, or shortly after a collision, spawning a copy
/// of the Explosion prefab where the object then is.
/// </summary>
[System.Serializable]
public class Explode : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Explosion;
    public virtual System.Collections.IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(10);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual System.Collections.IEnumerator OnCollisionEnter() {
        // The explosion is placed at the position the object holds after this 0.05 second wait,
        // not at the moment of contact, and takes the object's own rotation.
        yield return new UnityEngine.WaitForSeconds(0.05f);
        UnityEngine.Object.Instantiate(this.Explosion, transform.position, transform.rotation);
        UnityEngine.Object.Destroy(gameObject);
    }
}
