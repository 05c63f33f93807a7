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
		bool @is = true;
		if (SetAsNumber == @is)
		{
			float y = Distance;
			Vector3 position = transform.position;
			float num;
			position.y = num = y;
			Vector3 vector;
			transform.position = vector = position;
		}
		if (SetAsObject == @is)
		{
			transform.position = Point.position;
		}
	}

	public virtual void Main()
	{
	}
}
