/// <summary>
/// When it starts, moves the object 0.8 lower on z and 0.4 higher on y.
/// </summary>
[System.Serializable]
public class LANRAVANHead : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		UnityEngine.Vector3 position = this.transform.position;
		position.z -= 0.8f;
		this.transform.position = position;
		
		position = this.transform.position;
		position.y += 0.4f;
		this.transform.position = position;
	}
}
