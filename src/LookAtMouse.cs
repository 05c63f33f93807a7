/*
 * Rotates the object about the z axis so it faces the mouse cursor as seen on screen; a cursor
 * directly above the object gives an angle of 90 degrees.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAtMouse : MonoBehaviour
{
	public virtual void Update()
	{
		Vector3 screenPosition = Camera.main.WorldToScreenPoint(transform.position);
		Vector3 direction = Input.mousePosition - screenPosition;
		float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
	}
}
