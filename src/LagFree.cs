/*
 * Activates the target object while the player is closer than Range (15 by default) and
 * deactivates it at or beyond that distance, checked every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class LagFree : MonoBehaviour
{
	private Transform Player;

	public float Range;

	public GameObject @object;

	public LagFree()
	{
		Range = 15;
	}

	public virtual void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		if (!(Vector3.Distance(Player.transform.position, @object.transform.position) >= Range))
		{
			@object.active = true;
		}
		else
		{
			@object.active = false;
		}
	}
}
