using System;
using UnityEngine;

[Serializable]
public class LookAtMouse : MonoBehaviour
{
	public LookAtMouse()
	{
	}

	public virtual void Update()
	{
		Vector3 vector = Camera.main.WorldToScreenPoint(transform.position);
		Vector3 vector2 = Input.mousePosition - vector;
		float num = Mathf.Atan2(vector2.y, vector2.x) * 57.29578f;
		transform.rotation = Quaternion.AngleAxis(num, Vector3.forward);
	}

	public virtual void Main()
	{
	}
}
