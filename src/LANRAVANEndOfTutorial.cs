/*
 * A component whose Start and Update are empty; it performs no work.
 */
using System;
using UnityEngine;

[Serializable]
public class LANRAVANEndOfTutorial : MonoBehaviour
{
	public virtual void Start()
	{}
	
	public virtual void Update()
	{}
}
