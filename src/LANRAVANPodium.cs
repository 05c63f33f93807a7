/*
 * Within 2 units of an untaken podium, the slot-5 key plays Clip, adds the bar, candy and heart
 * amounts to HHOGUI once and shows EmptyPodium. Q shows only while the podium can still be taken.
 */
using System;
using UnityEngine;
[Serializable]
public class LANRAVANPodium : MonoBehaviour
{
	public Transform Player;
	public int BarAmount;
	public int HealthAmount;
	public int CandyAmount;
	public GameObject Q;
	public Texture EmptyPodium;
	public GameObject Podium;
	private bool Taken;
	public AudioClip Clip;

	public virtual void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		if (Vector3.Distance(transform.position, Player.transform.position) < 2 && !Taken)
		{
			if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
			{
				GetComponent<AudioSource>().PlayOneShot(Clip);
				HHOGUI.CurrentBar += BarAmount;
				HHOGUI.Candies += CandyAmount;
				HHOGUI.CurrentHearts += HealthAmount;
				// Taken blocks further pickups and hides the prompt from the next frame on.
				Taken = true;
				Podium.GetComponent<Renderer>().material.mainTexture = EmptyPodium;
			}
			Q.active = true;
		}
		else
		{
			Q.active = false;
		}
	}
}
