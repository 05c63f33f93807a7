/*
 * A click opens ScreenToOpen and closes ScreenToClose; on a first play, a tutorial button also
 * marks the tutorial as seen and requests a save.
 */
using System;
using UnityEngine;
[Serializable]
public class LANRAVANMenuButton : MonoBehaviour
{
	public GameObject ScreenToOpen;
	public GameObject ScreenToClose;
	public bool IsTutorial;
	public virtual void OnMouseDown()
	{
		ScreenToOpen.active = true;
		ScreenToClose.active = false;
		if (IsTutorial && LANRAVANGeneralCommands.FirstTimePlaying == 0)
		{
			LANRAVANGeneralCommands.FirstTimePlaying = 1;
			LANRAVANGeneralCommands.SaveCurrentFunctions = true;
		}
	}
}
