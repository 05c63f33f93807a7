using System;
using UnityEngine;

[Serializable]
public class MousePosition : MonoBehaviour
{
	public MousePosition()
	{
	}

	public virtual void Update()
	{
		Ray ray = GetComponent<Camera>().ScreenPointToRay(new Vector3(200, 200, 0));
		Debug.DrawRay(ray.origin, ray.direction * 10, Color.yellow);
	}

	public virtual void Main()
	{
	}
}
