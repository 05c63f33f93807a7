/// <summary>
/// At start, sets the renderer's material texture to a random entry of Textures; the integer
/// Random.Range excludes its upper bound, so the index stays valid when the array is not empty.
/// </summary>
[System.Serializable]
public class AssignRandomTexture : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture[] Textures;

    public virtual void Start() {
        gameObject.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Textures[UnityEngine.Random.Range(0, this.Textures.Length)];
    }
}
