/*
 * On enable, waits WaitTime seconds and then activates one music ball chosen at random.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class LANRAVANMusicBallActive : MonoBehaviour
{
	public GameObject[] MusicBalls;
	public float WaitTime;
	private bool CanSpawn;
	public LANRAVANMusicBallActive()
	{
		WaitTime = 1;
		CanSpawn = true;
	}

	/// <summary>
	/// Nothing sets CanSpawn back to true, so only the first enable activates a ball.
	/// </summary>
	public virtual void OnEnable()
	{
		StartCoroutine(Baller());
	}

	public virtual IEnumerator Baller()
	{
		while (CanSpawn)
		{
			yield return new WaitForSeconds(WaitTime);
			MusicBalls[UnityEngine.Random.Range(0, MusicBalls.Length)].active = true;
			CanSpawn = false;
		}
	}
}
