/*
 * Keeps exactly one of seven music objects active, or none when the M key has muted them, chosen
 * each frame by priority. The order is stage 26, stages above 22, stages 10 or 22, the boss room,
 * two or more costume slots with id 9, then normal music outside the shop and shop music inside
 * it.
 */
using System;
using UnityEngine;
[Serializable]
public class LANRAVANMusicControl : MonoBehaviour
{
	public GameObject[] Music;
	/// <summary>
	/// One flag per costume slot, set to 1 when that slot's id is 9.
	/// </summary>
	private int[] SpaceCostumePieces;
	private bool MusicToggle;
	public LANRAVANMusicControl()
	{
		MusicToggle = true;
	}

	public virtual void Start()
	{
		SpaceCostumePieces = new int[4];
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown("m"))
		{
			if (MusicToggle)
			{
				MusicToggle = false;
			}
			else
			{
				MusicToggle = true;
			}
		}
		// Slots are copied in the order 0, 2, 1, 3; only their sum is tested below, so the order
		// does not change the result.
		if (LANRAVANController.StaticCostumeIDs[0] == 9)
		{
			SpaceCostumePieces[0] = 1;
		}
		else
		{
			SpaceCostumePieces[0] = 0;
		}
		if (LANRAVANController.StaticCostumeIDs[2] == 9)
		{
			SpaceCostumePieces[1] = 1;
		}
		else
		{
			SpaceCostumePieces[1] = 0;
		}
		if (LANRAVANController.StaticCostumeIDs[1] == 9)
		{
			SpaceCostumePieces[2] = 1;
		}
		else
		{
			SpaceCostumePieces[2] = 0;
		}
		if (LANRAVANController.StaticCostumeIDs[3] == 9)
		{
			SpaceCostumePieces[3] = 1;
		}
		else
		{
			SpaceCostumePieces[3] = 0;
		}
		// Muting keeps every track off until M is pressed again.
		if (!MusicToggle)
		{
			Music[0].active = false;
			Music[1].active = false;
			Music[2].active = false;
			Music[3].active = false;
			Music[4].active = false;
			Music[5].active = false;
			Music[6].active = false;
		}
		else
		{
			// This is checked before the range below because 26 is also above 22.
			if (LANRAVANDoorCommand.StagesGoneThrough == 26)
			{
				Music[0].active = false;
				Music[1].active = false;
				Music[2].active = false;
				Music[3].active = false;
				Music[4].active = false;
				Music[5].active = false;
				Music[6].active = true;
			}
			else
			{
				if (LANRAVANDoorCommand.StagesGoneThrough > 22)
				{
					Music[0].active = false;
					Music[1].active = false;
					Music[2].active = false;
					Music[3].active = false;
					Music[4].active = false;
					Music[5].active = true;
					Music[6].active = false;
				}
				else
				{
					// Stage 22 is caught here because the previous test needs a value above 22.
					if (LANRAVANDoorCommand.StagesGoneThrough == 10 || LANRAVANDoorCommand.StagesGoneThrough == 22)
					{
						Music[0].active = false;
						Music[1].active = false;
						Music[2].active = false;
						Music[3].active = false;
						Music[4].active = true;
						Music[5].active = false;
						Music[6].active = false;
					}
					else
					{
						if (LANRAVANDoorCommand.InsideBossRoom)
						{
							Music[1].active = true;
							Music[0].active = false;
							Music[2].active = false;
							Music[3].active = false;
							Music[4].active = false;
							Music[5].active = false;
							Music[6].active = false;
						}
						else
						{
							// Needs at least two slots with id 9; slots 0 and 3 at 9 give a sum of
							// 2 and play Music[2].
							if (SpaceCostumePieces[0] + SpaceCostumePieces[1] + SpaceCostumePieces[2] + SpaceCostumePieces[3] > 1)
							{
								Music[0].active = false;
								Music[1].active = false;
								Music[2].active = true;
								Music[3].active = false;
								Music[4].active = false;
								Music[5].active = false;
								Music[6].active = false;
							}
							else
							{
								if (!LANRAVANDoorCommand.InShop)
								{
									Music[0].active = true;
									Music[1].active = false;
									Music[2].active = false;
									Music[3].active = false;
									Music[4].active = false;
									Music[5].active = false;
									Music[6].active = false;
								}
								else
								{
									Music[0].active = false;
									Music[1].active = false;
									Music[2].active = false;
									Music[3].active = true;
									Music[4].active = false;
									Music[5].active = false;
									Music[6].active = false;
								}
							}
						}
					}
				}
			}
		}
	}
}
