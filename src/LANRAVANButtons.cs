/*
 * Has empty Start and Update, so attaching it does nothing.
 */
using UnityEngine;
[System.Serializable]
public class LANRAVANButtons : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

}
