/*
 * One component serves several roles chosen by ButtonType. Type 4 shows the player's points, 0
 * shows the cost of button ButtonNumber, 2 selects that button's description on click, and 3 tries
 * to buy it on click. Buying only queues the number in LANRAVANUnlockCommand.TypeUnlocked; that
 * script deducts the points and applies the unlock.
 */
using System;
using UnityEngine;

[Serializable]
public class LANRAVANUnlocksButton : MonoBehaviour
{
	public int ButtonType;

	public int ButtonNumber;

	public virtual void Update()
	{
		// Text is refreshed every frame because costs and points change as unlocks are bought.
		if (ButtonType == 4)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = LANRAVANGeneralCommands.UnlockablePoints.ToString();
		}
		if (ButtonType == 0)
		{
			if (ButtonNumber == 1)
			{
				((TextMesh)GetComponent(typeof(TextMesh))).text = LANRAVANUnlockCommand.Button1Cost.ToString();
			}
			if (ButtonNumber == 2)
			{
				((TextMesh)GetComponent(typeof(TextMesh))).text = LANRAVANUnlockCommand.Button2Cost.ToString();
			}
			if (ButtonNumber == 3)
			{
				((TextMesh)GetComponent(typeof(TextMesh))).text = LANRAVANUnlockCommand.Button3Cost.ToString();
			}
			if (ButtonNumber == 4)
			{
				((TextMesh)GetComponent(typeof(TextMesh))).text = LANRAVANUnlockCommand.Button4Cost.ToString();
			}
			if (ButtonNumber == 5)
			{
				((TextMesh)GetComponent(typeof(TextMesh))).text = LANRAVANUnlockCommand.Button5Cost.ToString();
			}
			if (ButtonNumber == 6)
			{
				((TextMesh)GetComponent(typeof(TextMesh))).text = LANRAVANUnlockCommand.Button6Cost.ToString();
			}
		}
	}

	public virtual void OnMouseDown()
	{
		if (ButtonType == 2)
		{
			LANRAVANUnlockCommand.ButtonSelected = ButtonNumber;
		}
		if (ButtonType == 3)
		{
			// Points + 1 > cost is the same as points >= cost for these integers: with 4 points
			// and cost 4, 5 > 4 lets the purchase through, while 3 points fail.
			if (ButtonNumber == 1 && LANRAVANGeneralCommands.UnlockablePoints + 1 > LANRAVANUnlockCommand.Button1Cost)
			{
				LANRAVANUnlockCommand.TypeUnlocked = ButtonNumber;
				// Only weapon purchases raise Swoop; UnlockType 0 picks the floor weapon textures
				// and 1 the basement ones.
				LANRAVANUnlockEffect.Swoop = true;
				LANRAVANUnlockEffect.UnlockType = 0;
			}
			if (ButtonNumber == 2 && LANRAVANGeneralCommands.UnlockablePoints + 1 > LANRAVANUnlockCommand.Button2Cost)
			{
				LANRAVANUnlockCommand.TypeUnlocked = ButtonNumber;
				LANRAVANUnlockEffect.Swoop = true;
				LANRAVANUnlockEffect.UnlockType = 1;
			}
			if (ButtonNumber == 3 && LANRAVANGeneralCommands.UnlockablePoints + 1 > LANRAVANUnlockCommand.Button3Cost)
			{
				// Buttons 3 to 6 queue the purchase without the swoop effect.
				LANRAVANUnlockCommand.TypeUnlocked = ButtonNumber;
				LANRAVANUnlockEffect.UnlockType = 0;
			}
			if (ButtonNumber == 4 && LANRAVANGeneralCommands.UnlockablePoints + 1 > LANRAVANUnlockCommand.Button4Cost)
			{
				LANRAVANUnlockCommand.TypeUnlocked = ButtonNumber;
				LANRAVANUnlockEffect.UnlockType = 0;
			}
			if (ButtonNumber == 5 && LANRAVANGeneralCommands.UnlockablePoints + 1 > LANRAVANUnlockCommand.Button5Cost)
			{
				LANRAVANUnlockCommand.TypeUnlocked = ButtonNumber;
				LANRAVANUnlockEffect.UnlockType = 0;
			}
			if (ButtonNumber == 6 && LANRAVANGeneralCommands.UnlockablePoints + 1 > LANRAVANUnlockCommand.Button6Cost)
			{
				LANRAVANUnlockCommand.TypeUnlocked = ButtonNumber;
				LANRAVANUnlockEffect.UnlockType = 0;
			}
		}
	}
}
