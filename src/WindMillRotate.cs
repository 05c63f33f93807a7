/*
 * Spins its object about its local forward axis at Speed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class WindMillRotate : MonoBehaviour
{
	public int Speed;
	
	public WindMillRotate()
	{
		Speed = 100;
	}
	
	public virtual void Update()
	{
		transform.Rotate(Vector3.forward * Time.deltaTime * Speed);
	}
}
