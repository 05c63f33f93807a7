/*
 * Keeps this object at Target's position every frame.
 */
using UnityEngine;

[System.Serializable]
public class LANRAVANTutorialScreen : MonoBehaviour
{
	public Transform Target;

	public virtual void Update()
	{
		transform.position = Target.transform.position;
	}
}
