/*
 * Draws a yellow debug ray 10 units long every frame, from this object's camera through the mouse
 * cursor.
 */
using System;
using UnityEngine;

[Serializable]
public class MousePosition : MonoBehaviour
{
	public virtual void Update()
	{
		Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		Debug.DrawRay(ray.origin, ray.direction * 10, Color.yellow);
	}
}
