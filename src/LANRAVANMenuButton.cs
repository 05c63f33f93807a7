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
		bool flag = true;
		ScreenToOpen.active = true;
		ScreenToClose.active = false;
		if (IsTutorial == flag && LANRAVANGeneralCommands.FirstTimePlaying == 0)
		{
			LANRAVANGeneralCommands.FirstTimePlaying = 1;
			LANRAVANGeneralCommands.SaveCurrentFunctions = true;
		}
	}

	public virtual void Main()
	{
	}
}
