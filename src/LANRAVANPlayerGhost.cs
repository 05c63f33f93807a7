/*
 * Moves the object along its own up axis at Speed units per second.
 */
using System;
using UnityEngine;
[Serializable]
public class LANRAVANPlayerGhost : MonoBehaviour
{
	public float Speed;
	public LANRAVANPlayerGhost()
	{
		Speed = 1.5f;
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.up * Speed * Time.deltaTime);
	}
}
