using System;
using UnityEngine;

[Serializable]
public class LookAtPlayer : MonoBehaviour
{
	private Transform target;

	public LookAtPlayer()
	{
	}

	public virtual void Start()
	{
		target = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
