/*
 * Drives the unlock shop each frame from the progress counters in LANRAVANGeneralCommands. It
 * turns button objects on and off to match progress, and applies a purchase that a
 * LANRAVANUnlocksButton click queued in the static TypeUnlocked. It then shows the description of
 * the button stored in ButtonSelected and recomputes every cost and description.
 * LANRAVANUnlocksButton displays these static costs and checks points against them, so the two
 * scripts share state only through these statics.
 */
using System;
using UnityEngine;

[Serializable]
public class LANRAVANUnlockCommand : MonoBehaviour
{
	[NonSerialized]
	public static int Button1Cost;

	private string Button1Desc;

	[NonSerialized]
	public static int Button2Cost;

	private string Button2Desc;

	private string Button3Desc;

	/// <summary>
	/// Starts at 5 and keeps its last value whenever neither branch near the end of Update assigns
	/// it.
	/// </summary>
	[NonSerialized]
	public static int Button3Cost = 5;

	/// <summary>
	/// -1 means nothing is selected; no description branch matches, so DescText keeps whatever text
	/// it last had.
	/// </summary>
	[NonSerialized]
	public static int ButtonSelected = -1;

	[NonSerialized]
	public static int Button4Cost;

	private string Button4Desc;

	[NonSerialized]
	public static int Button5Cost;

	private string Button5Desc;

	[NonSerialized]
	public static int Button6Cost;

	private string Button6Desc;

	public GameObject DescText;

	public GameObject[] CostText;

	/// <summary>
	/// 0 means no purchase is pending; 1 to 6 name the button whose purchase Update applies once
	/// and then clears.
	/// </summary>
	[NonSerialized]
	public static int TypeUnlocked;

	public GameObject Particles;

	public Transform Spawn;

	/// <summary>
	/// Indexed 0 to 9 in Update, so it needs at least ten entries.
	/// </summary>
	public GameObject[] Buttons;

	public AudioClip Audio;

	public virtual void Update()
	{
		// Below 8 floor weapons slot 0 is shown; at 8 slot 2 takes over, and once basement weapons
		// also reach 8, slot 1 replaces it.
		if (LANRAVANGeneralCommands.NumberOfFloorWeaponsUnlocked < 8)
		{
			Buttons[0].active = true;
			Buttons[2].active = false;
		}
		else
		{
			Buttons[2].active = true;
			Buttons[0].active = false;
			if (LANRAVANGeneralCommands.NumberOfBasementWeaponsUnlocked == 8)
			{
				Buttons[2].active = false;
				Buttons[1].active = true;
				Buttons[0].active = false;
			}
		}
		// Shows one step of a chain: slot 3 until basements are unlocked, slot 4 until the strike
		// package is, then slot 9.
		if (LANRAVANGeneralCommands.BasementsUnlocked == 0)
		{
			Buttons[3].active = true;
			Buttons[4].active = false;
			Buttons[9].active = false;
		}
		else if (LANRAVANGeneralCommands.StrikePackageUnlocked == 0)
		{
			Buttons[3].active = false;
			Buttons[4].active = true;
			Buttons[9].active = false;
		}
		else
		{
			Buttons[3].active = false;
			Buttons[4].active = false;
			Buttons[9].active = true;
		}
		if (LANRAVANGeneralCommands.DifficultyUnlocked == 0)
		{
			Buttons[5].active = true;
			Buttons[8].active = false;
		}
		else if (LANRAVANGeneralCommands.DifficultyUnlocked == 1)
		{
			Buttons[5].active = false;
			Buttons[6].active = true;
			Buttons[8].active = false;
		}
		else
		{
			Buttons[6].active = false;
			Buttons[7].active = false;
			Buttons[8].active = true;
		}
		// Runs before costs are recomputed, so the amount deducted is the cost the click was
		// checked against. Each branch zeroes TypeUnlocked first, so at most one branch runs per
		// purchase.
		if (TypeUnlocked > 0)
		{
			GetComponent<AudioSource>().PlayOneShot(Audio);
			if (TypeUnlocked == 1)
			{
				TypeUnlocked = 0;
				LANRAVANGeneralCommands.UnlockablePoints -= Button1Cost;
				LANRAVANGeneralCommands.NumberOfFloorWeaponsUnlocked++;
				LANRAVANGeneralCommands.SaveCurrentFunctions = true;
			}
			if (TypeUnlocked == 2)
			{
				TypeUnlocked = 0;
				LANRAVANGeneralCommands.UnlockablePoints -= Button2Cost;
				LANRAVANGeneralCommands.NumberOfBasementWeaponsUnlocked++;
				LANRAVANGeneralCommands.SaveCurrentFunctions = true;
			}
			if (TypeUnlocked == 3)
			{
				TypeUnlocked = 0;
				LANRAVANGeneralCommands.UnlockablePoints -= Button3Cost;
				LANRAVANGeneralCommands.BasementsUnlocked = 1;
				LANRAVANGeneralCommands.SaveCurrentFunctions = true;
			}
			if (TypeUnlocked == 4)
			{
				TypeUnlocked = 0;
				LANRAVANGeneralCommands.UnlockablePoints -= Button4Cost;
				LANRAVANGeneralCommands.StrikePackageUnlocked = 1;
				LANRAVANGeneralCommands.SaveCurrentFunctions = true;
			}
			if (TypeUnlocked == 5)
			{
				TypeUnlocked = 0;
				LANRAVANGeneralCommands.UnlockablePoints -= Button5Cost;
				LANRAVANGeneralCommands.DifficultyUnlocked = 1;
				LANRAVANGeneralCommands.SaveCurrentFunctions = true;
			}
			if (TypeUnlocked == 6)
			{
				TypeUnlocked = 0;
				LANRAVANGeneralCommands.UnlockablePoints -= Button6Cost;
				LANRAVANGeneralCommands.DifficultyUnlocked = 2;
				LANRAVANGeneralCommands.SaveCurrentFunctions = true;
			}
		}
		if (ButtonSelected == 1)
		{
			((TextMesh)DescText.GetComponent(typeof(TextMesh))).text = Button1Desc;
		}
		if (ButtonSelected == 2)
		{
			((TextMesh)DescText.GetComponent(typeof(TextMesh))).text = Button2Desc;
		}
		if (ButtonSelected == 3)
		{
			((TextMesh)DescText.GetComponent(typeof(TextMesh))).text = Button3Desc;
		}
		if (ButtonSelected == 4)
		{
			((TextMesh)DescText.GetComponent(typeof(TextMesh))).text = Button4Desc;
		}
		if (ButtonSelected == 5)
		{
			((TextMesh)DescText.GetComponent(typeof(TextMesh))).text = Button5Desc;
		}
		if (ButtonSelected == 6)
		{
			((TextMesh)DescText.GetComponent(typeof(TextMesh))).text = Button6Desc;
		}
		// Floor cost grows by 1 per weapon and basement cost by 3. With 3 floor weapons unlocked
		// Button1Cost is 4, and with 3 basement weapons Button2Cost is 3 * 5 = 15.
		Button1Cost = 1 * (LANRAVANGeneralCommands.NumberOfFloorWeaponsUnlocked + 1);
		Button1Desc = "Unlock a new weapon \n that you can find in the \n main floors the next \n time you play!";
		Button2Cost = 3 * (LANRAVANGeneralCommands.NumberOfBasementWeaponsUnlocked + 2);
		Button2Desc = "Unlock a new weapon \n that you can find in the \n basements the next \n time you play!";
		// Button 3 is reused: before basements it unlocks them for 3, and at difficulty 2 it
		// becomes the final-boss key for 80. In between, its cost and text keep their last values.
		if (LANRAVANGeneralCommands.BasementsUnlocked == 0)
		{
			Button3Desc = "Jump into the depths \n of the basements after \n killing Death from now \n on. Double the length, \n double the content and \n all new challenges await! \n Plus you get 3 points \n for beating the game \n instead of 1.";
			Button3Cost = 3;
		}
		else if (LANRAVANGeneralCommands.DifficultyUnlocked == 2)
		{
			Button3Desc = "This key can be used \n only on Insane difficulty \n to unlock the door to \n the FINAL boss. \n Beware.";
			Button3Cost = 80;
		}
		Button4Desc = "Used the next time you \n play, you will spawn in \n the basements with two \n extra hearts and a random \n weapon from the ancient \n class.";
		Button4Cost = 2;
		// Each difficulty offer is refreshed only at the level it applies to; otherwise its cost
		// and text stay as last set.
		if (LANRAVANGeneralCommands.DifficultyUnlocked == 0)
		{
			Button5Desc = "Hard mode will make \n the game harder, but \n will give you x2 more \n points from beating it!";
			Button5Cost = 5;
		}
		if (LANRAVANGeneralCommands.DifficultyUnlocked == 1)
		{
			Button6Desc = "Insane mode... \n Enemies deal double, \n are faster, and have \n more health, but you \n earn x3 the points!";
			Button6Cost = 25;
		}
	}

	public virtual void OnEnable()
	{
		// Reopening the screen clears the selection so an earlier description choice does not
		// carry over.
		ButtonSelected = -1;
		Button1Desc = string.Empty;
	}
}
