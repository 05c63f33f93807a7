/*
 * Each frame shows two of four menu buttons according to DifficultyUnlocked: 1 shows buttons 0 and
 * 3, 2 shows 0 and 2, and any other value shows 1 and 3.
 */
using System;
using UnityEngine;
[Serializable]
public class LANRAVANMenu2Buttons : MonoBehaviour
{
	public GameObject[] Buttons;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (LANRAVANGeneralCommands.DifficultyUnlocked == 1)
		{
			Buttons[0].active = true;
			Buttons[1].active = false;
			Buttons[2].active = false;
			Buttons[3].active = true;
		}
		else
		{
			if (LANRAVANGeneralCommands.DifficultyUnlocked == 2)
			{
				Buttons[0].active = true;
				Buttons[1].active = false;
				Buttons[2].active = true;
				Buttons[3].active = false;
			}
			else
			{
				Buttons[0].active = false;
				Buttons[1].active = true;
				Buttons[2].active = false;
				Buttons[3].active = true;
			}
		}
	}
}
