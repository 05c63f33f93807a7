/*
 * Destroys its object time seconds (1 by default) after it is first enabled. If it is disabled
 * before then and enabled again, it is destroyed at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class fv : MonoBehaviour
{
	public float time;

	private bool First;

	public fv()
	{
		time = 1;
		First = true;
	}

	public virtual void OnEnable()
	{
		if (!First)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		StartCoroutine_Auto(DestroyIt());
	}

	public virtual IEnumerator DestroyIt()
	{
		First = false;
		yield return new WaitForSeconds(time);
		UnityEngine.Object.Destroy(gameObject);
	}
}
