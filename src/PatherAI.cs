/*
 * Turns toward the object named "BritishDreadnought(1)Point" at start, then logs "Spawned" if no
 * trigger overlap has cleared CanSpawn. Any collider entering or staying in its trigger blocks
 * spawning, and a collider leaving restores it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PatherAI : MonoBehaviour
{
	public bool CanSpawn;

	public GameObject Point;

	public PatherAI()
	{
		CanSpawn = true;
	}

	public virtual IEnumerator Start()
	{
		// If no object has that name, Point is null and the next line throws.
		Point = GameObject.Find("BritishDreadnought(1)Point");
		transform.LookAt(Point.transform);
		// The short wait lets trigger callbacks run and update CanSpawn before it is read.
		yield return new WaitForSeconds(0.01f);
		if (CanSpawn)
		{
			Debug.Log("Spawned");
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerExit(Collider trigger)
	{
		CanSpawn = true;
	}

	public virtual void OnTriggerEnter(Collider trigger)
	{
		CanSpawn = false;
	}

	public virtual void OnTriggerStay(Collider trigger)
	{
		CanSpawn = false;
	}
}
