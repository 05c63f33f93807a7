/*
 * Turns the object each frame so its forward axis points at the object tagged Player.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAtPlayer : MonoBehaviour
{
	private Transform target;

	public virtual void Start()
	{
		target = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		transform.LookAt(target);
	}
}
