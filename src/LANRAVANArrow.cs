/*
 * Moves the arrow along its local right axis at Speed units per second, independent of frame rate.
 */
using UnityEngine;
[System.Serializable]
public class LANRAVANArrow : MonoBehaviour
{
	public int Speed;

	public virtual void Update()
	{
		transform.Translate(Vector3.right * Speed * Time.deltaTime);
	}

}
