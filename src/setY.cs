/*
 * Each frame either pins the object's world y to Distance, keeping x and z, or moves it onto
 * Point. With both options on, Point wins because it is applied last.
 */
using System;
using UnityEngine;

[Serializable]
public class SetY : MonoBehaviour
{
	public float Distance;

	public bool SetAsObject;

	public bool SetAsNumber;

	public Transform Point;

	public SetY()
	{
		Distance = 1;
		SetAsNumber = true;
	}

	public virtual void Update()
	{
		if (SetAsNumber)
		{
			Vector3 position = transform.position;
			position.y = Distance;
			transform.position = position;
		}
		if (SetAsObject)
		{
			transform.position = Point.position;
		}
	}
}
