/*
 * Spins the object about its local y axis at Speed degrees per second, 100 by default.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
	public float Speed;

	public Rotate()
	{
		Speed = 100;
	}

	public virtual void Update()
	{
		transform.Rotate(Vector3.up * Time.deltaTime * Speed, Space.Self);
	}
}
