/*
 * Holds a Loot array set in the inspector; Start does nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class LANRAVANRandomLoot : MonoBehaviour
{
	public int[] Loot;
	public virtual void Start()
	{
	}
}
