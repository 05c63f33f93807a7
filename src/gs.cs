/*
 * Swings a hammer on fire and reacts once when the swing meets something. FixedUpdate keeps
 * ObjectInFrontOfTool current from a short ray at the tip, Update reads it to start Swing or call
 * StopAnimation, and Swing owns the two flags for 0.8 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class gs : MonoBehaviour
{
    public virtual void Start()
    {
    }

    /// <summary>
    /// Update calls this every frame while swinging and blocked, so HitObject limits the
    /// Animations[1] crossfade and Hit sound to once per swing.
    /// </summary>
    public virtual void StopAnimation()
    {
        if (!this.HitObject)
        {
            this.SledgeHammer.GetComponent<Animation>().CrossFade(this.Animations[1]);
            base.GetComponent<AudioSource>().PlayOneShot(this.Hit);
            this.HitObject = true;
        }
    }

    public virtual IEnumerator Swing()
    {
        Debug.Log("Help?");
        this.Swinging = true;
        this.SledgeHammer.GetComponent<Animation>().Play(this.Animations[0]);
        // Clearing both flags after 0.8 seconds lets the next press swing and hit again.
        yield return new WaitForSeconds(0.8f);
        this.Swinging = false;
        this.HitObject = false;
        yield break;
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire1") && !this.Swinging && !this.ObjectInFrontOfTool)
        {
            StartCoroutine_Auto(Swing());
        }
        if (this.Swinging && this.ObjectInFrontOfTool)
        {
            this.StopAnimation();
        }
    }

    public virtual void FixedUpdate()
    {
        Vector3 direction = base.transform.TransformDirection(Vector3.forward);
        Vector3 position = this.Tip.transform.position;
        // The ray starts at Tip but points along this object's forward, reaching 0.4 units.
        float maxDistance = 0.4f;
        if (Physics.Raycast(position, direction, maxDistance))
        {
            this.ObjectInFrontOfTool = true;
        }
        else
        {
            this.ObjectInFrontOfTool = false;
        }
    }

    public Transform Tip;
    public bool ObjectInFrontOfTool;
    public bool Swinging;
    public string[] Animations;
    public GameObject SledgeHammer;
    public AudioClip Hit;
    public bool HitObject;
}
