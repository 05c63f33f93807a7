/*
 * Renames its object to "ZS(Clone)" in Awake and again in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class HHOZS : MonoBehaviour
{
	public virtual void Awake()
	{
		name = "ZS(Clone)";
	}

	public virtual void Start()
	{
		name = "ZS(Clone)";
	}
}
