/*
 * Walks a character along the x axis toward the object tagged Player and flips its sprite group to
 * face the player. While it walks it cycles ten leg textures, and now and then it blinks by
 * swapping its head texture. Update drives the movement, while short coroutines advance the leg
 * frame and time the blinks through shared flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LANRAVANZomboAI : MonoBehaviour
{
	public Transform Player;

	public Texture[] LegWalkingTexture;

	public Texture IdleTexture;

	public GameObject GroupedTextures;

	public GameObject Legs;

	public float MoveSpeed;

	public float FrameSpeed;

	public bool FacingRight;

	public bool FacingLeft;

	public bool AnimationReset;

	public int CurrentFrame;

	public bool MoveCloser;

	public float xDistance;

	public Texture[] HeadTexture;

	public GameObject HeadObject;

	private int BlinkReset;

	private bool AddBlink;

	public LANRAVANZomboAI()
	{
		MoveSpeed = 2;
		AddBlink = true;
	}

	public virtual void Start()
	{
		AnimationReset = true;
		Player = GameObject.FindWithTag("Player").transform;
	}

	public virtual void OnEnable()
	{
		AddBlink = true;
		AnimationReset = true;
	}

	public virtual IEnumerator Blink()
	{
		HeadObject.GetComponent<Renderer>().material.mainTexture = HeadTexture[1];
		yield return new WaitForSeconds(0.1f);
		HeadObject.GetComponent<Renderer>().material.mainTexture = HeadTexture[0];
	}

	public virtual IEnumerator ResetAddBlink()
	{
		yield return new WaitForSeconds(0.7f);
		AddBlink = true;
	}

	public virtual void Update()
	{
		// Reduces to 1 / (5 * MoveSpeed): at the default speed of 2, each leg frame lasts 0.1 s.
		FrameSpeed = MoveSpeed * 2 / (MoveSpeed * 10 * MoveSpeed);
		if (!(transform.position.x - Player.transform.position.x <= 0))
		{
			FacingRight = false;
			FacingLeft = true;
		}
		else
		{
			FacingLeft = false;
			FacingRight = true;
		}
		// BlinkReset gains 1 every 0.7 s and a blink fires once it passes 4, so blinks come about
		// every 3.5 s.
		if (BlinkReset > 4)
		{
			BlinkReset = 0;
			StartCoroutine_Auto(Blink());
		}
		if (AddBlink)
		{
			AddBlink = false;
			StartCoroutine_Auto(ResetAddBlink());
			BlinkReset++;
		}
		xDistance = transform.position.x - Player.transform.position.x;
		// Starts walking beyond 2.5 units and stops within 1. Between those it keeps its current
		// state, so at 1.8 units it walks on only if it was already walking.
		if (xDistance > 2.5f || !(xDistance >= -2.5f))
		{
			MoveCloser = true;
		}
		if (!(xDistance >= 1) && !(xDistance <= -1))
		{
			MoveCloser = false;
		}
		if (FacingRight)
		{
			GroupedTextures.transform.localScale = new Vector3(1, 1, 1);
		}
		if (FacingLeft)
		{
			GroupedTextures.transform.localScale = new Vector3(-1, 1, 1);
		}
		if (MoveCloser)
		{
			Legs.GetComponent<Renderer>().material.mainTexture = LegWalkingTexture[CurrentFrame];
			if (FacingRight)
			{
				transform.Translate(Vector3.right * MoveSpeed * Time.deltaTime);
			}
			if (FacingLeft)
			{
				transform.Translate(Vector3.left * MoveSpeed * Time.deltaTime);
			}
		}
		else
		{
			Legs.GetComponent<Renderer>().material.mainTexture = IdleTexture;
		}
		if (AnimationReset)
		{
			StartCoroutine_Auto(Animate());
			AnimationReset = false;
		}
	}

	public virtual IEnumerator Animate()
	{
		// Cycles 0 to 9, so LegWalkingTexture needs ten entries. AnimationReset is set after the
		// wait so that Update starts the next frame step.
		if (CurrentFrame < 9)
		{
			CurrentFrame++;
		}
		else
		{
			CurrentFrame = 0;
		}
		yield return new WaitForSeconds(FrameSpeed);
		AnimationReset = true;
	}
}
