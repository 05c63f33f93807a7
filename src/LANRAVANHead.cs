[System.Serializable]
public class LANRAVANHead : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		float x = this.transform.position.z - 0.8f;
		UnityEngine.Vector3 y = this.transform.position;
		y.z = x;
		this.transform.position = y;
		
		float z = this.transform.position.y + 0.4f;
		UnityEngine.Vector3 w = this.transform.position;
		w.y = z;
		this.transform.position = w;
	}

	public virtual void Main()
	{
	}
}
