/*
 * After waiting Timez seconds (a quarter second by default), activates Objecty and, if DestroySelf
 * is set, destroys its own object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TimedActive : MonoBehaviour
{
	public GameObject Objecty;
	
	public float Timez;
	
	public bool DestroySelf;
	
	public TimedActive()
	{
		Timez = 0.25f;
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(Timez);
		Objecty.active = true;
		if (DestroySelf)
			Destroy(gameObject);
	}
}
