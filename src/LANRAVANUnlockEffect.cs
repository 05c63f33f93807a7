/*
 * Plays the unlock animation and shows the picture of the weapon just unlocked when
 * LANRAVANUnlocksButton raises the static Swoop flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LANRAVANUnlockEffect : MonoBehaviour
{
	[NonSerialized]
	public static bool Swoop;

	[NonSerialized]
	public static int UnlockType;

	public string Swoopy;

	public Texture[] MFWTextures;

	public Texture[] BWTextures;

	public GameObject RenderObject;

	static LANRAVANUnlockEffect()
	{
	}

	public virtual void Update()
	{
		// Starts one TheSwoop per frame; the first one to find Swoop true clears it, so the
		// animation plays once per unlock.
		StartCoroutine_Auto(TheSwoop());
	}

	public virtual IEnumerator TheSwoop()
	{
		// The wait gives LANRAVANUnlockCommand.Update time to increment the unlock count, so count
		// - 1 indexes the new weapon: the first floor unlock shows MFWTextures[0].
		yield return new WaitForSeconds(0.1f);
		if (Swoop)
		{
			Swoop = false;
			GetComponent<Animation>().Play(Swoopy);
			if (UnlockType == 0)
			{
				RenderObject.GetComponent<Renderer>().material.mainTexture = MFWTextures[LANRAVANGeneralCommands.NumberOfFloorWeaponsUnlocked - 1];
			}
			if (UnlockType == 1)
			{
				RenderObject.GetComponent<Renderer>().material.mainTexture = BWTextures[LANRAVANGeneralCommands.NumberOfBasementWeaponsUnlocked - 1];
			}
		}
	}
}
