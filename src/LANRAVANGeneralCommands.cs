/// <summary>
/// Keeps the game's run state in static fields and moves it to and from PlayerPrefs. Start reads
/// the unlock values once per process through StartUpGame, then takes one start path: restoring the
/// single save slot with LoadGame, entering endless mode, or rolling a random loadout with
/// LoadStrikePackage. Static request flags (SaveCurrentFile, DeleteCurrentFile,
/// SaveCurrentFunctions, TeleportAllies, EraseAll) are consumed and cleared in Update. Two key
/// groups exist: the unlock keys written by SaveTheGameFunctions and the slot keys S1-0 to S1-15
/// written by SaveGame. A finished load sets LoadingDone, which Update turns into spawning the next
/// hall and placing the player.
/// </summary>
[System.Serializable]
public class LANRAVANGeneralCommands : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set by SaveGame to the stage count at save time, without the +1 that goes into slot key
	/// S1-1.
	/// </summary>
	[System.NonSerialized]
	public static int FloorSavedOn;
	[System.NonSerialized]
	public static bool Saved;
	/// <summary>
	/// Start restores the slot only when this and CurrentGameIsLoadedReset are both true.
	/// </summary>
	[System.NonSerialized]
	public static bool CurrentGameIsLoaded;
	[System.NonSerialized]
	public static bool CurrentGameIsLoadedReset;
	/// <summary>
	/// Each of these three request flags is acted on in Update and cleared right after the call
	/// starts.
	/// </summary>
	[System.NonSerialized]
	public static bool DeleteCurrentFile;
	[System.NonSerialized]
	public static bool SaveCurrentFile;
	[System.NonSerialized]
	public static bool SaveCurrentFunctions;
	/// <summary>
	/// Instance flags that are true while the matching save, load or delete is running.
	/// </summary>
	public bool SavingFile;
	public bool LoadingFile;
	public bool DeletingFile;
	[System.NonSerialized]
	public static bool SaveGameFunctions;
	/// <summary>
	/// Persistent unlock values from here through FirstTimePlaying are read by StartUpGame and
	/// written by SaveTheGameFunctions.
	/// </summary>
	[System.NonSerialized]
	public static int UnlockablePoints;
	/// <summary>
	/// Static, so it survives scene reloads and StartUpGame runs only once per process.
	/// </summary>
	[System.NonSerialized]
	public static bool GameStartUp;
	[System.NonSerialized]
	public static int BasementsUnlocked;
	[System.NonSerialized]
	public static int NumberOfFloorWeaponsUnlocked;
	[System.NonSerialized]
	public static int NumberOfBasementWeaponsUnlocked;
	[System.NonSerialized]
	public static int DifficultyUnlocked;
	[System.NonSerialized]
	public static int StartOffValue;
	[System.NonSerialized]
	public static int KeyToFinalBoss;
	[System.NonSerialized]
	public static int StrikePackageUnlocked;
	[System.NonSerialized]
	public static int PaperShredsGotten;
	[System.NonSerialized]
	public static int FirstTimePlaying;

	/// <summary>
	/// Rerolled on every Start; the integer Random.Range excludes its upper bound, so this is 0 or
	/// 1.
	/// </summary>
	[System.NonSerialized]
	public static int UniqueTextureID;

	/// <summary>
	/// A value from 1 to 4 selects Allies[AllyID - 1]; 0 leaves the allies untouched. Stored in
	/// slot key S1-15.
	/// </summary>
	[System.NonSerialized]
	public static int AllyID;

	[System.NonSerialized]
	public static int EndlessMode;

	/// <summary>
	/// Stored in slot key S1-0, and it picks the heart top-up in LoadGame.
	/// </summary>
	[System.NonSerialized]
	public static int GameDifficulty = 1;

	/// <summary>
	/// Set to CryptoShop on each Start and switched to CryptoShopB once more than 10 stages are
	/// passed.
	/// </summary>
	[System.NonSerialized]
	public static UnityEngine.GameObject StaticCryptoShop;
	public UnityEngine.GameObject CryptoShop;
	public UnityEngine.GameObject CryptoShopB;
	/// <summary>
	/// Rebuilt with seven zeros on each Start; Update fills indexes 0 to 5 every frame.
	/// </summary>
	[System.NonSerialized]
	public static int[] TierHelp;
	public UnityEngine.GameObject MainFloor;
	/// <summary>
	/// One-shot handoff from the loading coroutines to Update, which clears it before acting.
	/// </summary>
	private bool LoadingDone;
	private UnityEngine.Transform Player;
	public bool EraseAll;
	/// <summary>
	/// Stays false for the first half second after enable, so ally syncing waits.
	/// </summary>
	private bool CheckAllies;
	[System.NonSerialized]
	public static bool TeleportAllies;
	public UnityEngine.GameObject Ally;

	[System.NonSerialized]
	public static UnityEngine.GameObject StaticQuestionMark;
	public UnityEngine.GameObject QuestionMark;
	/// <summary>
	/// True on the menu instance, which skips the start paths and the hall spawning.
	/// </summary>
	public bool MenuCommands;
	/// <summary>
	/// Revealed in pairs as PaperShredsGotten grows.
	/// </summary>
	public UnityEngine.GameObject[] PaperShreds;
	public UnityEngine.GameObject TutorialRecommendation;
	public UnityEngine.GameObject[] Allies;
	public UnityEngine.GameObject EndlessModeMap;

	/// <summary>
	/// Restarts the half-second delay every time the component is enabled.
	/// </summary>
	public virtual void OnEnable()
	{
		this.StartCoroutine(this.CheckLOL());
	}

	public System.Collections.IEnumerator CheckLOL()
	{
		// After the delay, ally syncing starts and NextRoomIsBoss is cleared.
		yield return new UnityEngine.WaitForSeconds(0.5f);
		CheckAllies = true;
		LANRAVANDoorCommand.NextRoomIsBoss = false;
	}

	public virtual System.Collections.IEnumerator Start()
	{

		// Leaving to the menu drops endless mode and the chosen ally.
		if (MenuCommands)
		{
			EndlessMode = 0;
			AllyID = 0;
		}

		UniqueTextureID = UnityEngine.Random.Range(0,2);

		StaticCryptoShop = CryptoShop;
		StaticQuestionMark = QuestionMark;
		// Update indexes this array every frame, so it relies on this allocation.
		TierHelp = new int[7];

		// Only the first Start in a process loads the unlocks and waits 0.25 s; later scenes go
		// straight on.
		if (!GameStartUp)
		{
			GameStartUp = true;
			this.StartUpGame();
			yield return new UnityEngine.WaitForSeconds(0.25f);
		}

		// Order sets priority: a loaded save wins over endless mode, which wins over the strike
		// package.
		if (CurrentGameIsLoaded)
		{
			// The LoadingFile check keeps a second LoadGame from starting while one is running.
			if (!LoadingFile && CurrentGameIsLoadedReset)
			{
				UnityEngine.Object.Destroy(MainFloor);
				LoadingFile = true;
				this.StartCoroutine(this.LoadGame());
			}
		}
		else if (EndlessMode == 1 && !MenuCommands)
		{
			GameDifficulty = 0;
			EndlessModeMap.active = true;
			UnityEngine.Object.Destroy(MainFloor);
			HHOGUI.AddedHeartMax = 4;
			HHOGUI.CurrentHearts = 15;
		}
		else if (StrikePackageUnlocked == 1 && !MenuCommands)
		{
			UnityEngine.Object.Destroy(MainFloor);
			this.StartCoroutine(this.LoadStrikePackage());
		}
		
		yield break;
	}

	/// <summary>
	/// Builds a random starting state, then clears StrikePackageUnlocked and saves it, so it
	/// happens only once.
	/// </summary>
	public System.Collections.IEnumerator LoadStrikePackage()
	{
		LoadingFile = true;
		// Integer Random.Range excludes the maximum, so each costume slot gets 1 to 14.
		HHOGUI.BodySlotID = UnityEngine.Random.Range(1,15);
		HHOGUI.ArmsSlotID = UnityEngine.Random.Range(1,15);
		HHOGUI.HeadSlotID = UnityEngine.Random.Range(1,15);
		HHOGUI.LegsSlotID = UnityEngine.Random.Range(1,15);
		HHOGUI.UpdateCostume = true;
		// The costume update gets a short wait before the stats are set.
		yield return new UnityEngine.WaitForSeconds(0.01f);
		LANRAVANDoorCommand.StagesGoneThrough = 11;
		// Candies 40 to 50; slot 1 weapon 38 to 40; slot 2 weapon 41 or 42.
		HHOGUI.Candies = UnityEngine.Random.Range(40,51);
		HHOGUI.WeaponSlotSelected = 1;
		HHOGUI.WeaponSlot1ID = UnityEngine.Random.Range(38,41);
		HHOGUI.WeaponSlot2ID = UnityEngine.Random.Range(41,43);
		HHOGUI.CurrentHearts = 15;
		HHOGUI.AddedHeartMax = 1;
		HHOGUI.CurrentMana = 15;
		HHOGUI.AddedManaMax = 1;
		HHOGUI.Arrows = 50;
		HHOGUI.CurrentBar = 8;
		LoadingFile = false;
		LoadingDone = true;
		StrikePackageUnlocked = 0;
		this.SaveTheGameFunctions();
		
		yield break;
	}

	public virtual void Update()
	{

		// Ambient light changes by 1 per second. The bound is checked before the step, so one
		// frame can overshoot: 0.99 plus a 0.02 s step gives 1.01.
		if (UnityEngine.Input.GetKey(","))
		{
			if (!(UnityEngine.RenderSettings.ambientIntensity <= 0))
			{
				UnityEngine.RenderSettings.ambientIntensity -= 1 * UnityEngine.Time.deltaTime;
			}
		}

		if (UnityEngine.Input.GetKey("."))
		{
			if (!(UnityEngine.RenderSettings.ambientIntensity >= 1))
			{
				UnityEngine.RenderSettings.ambientIntensity += 1 * UnityEngine.Time.deltaTime;
			}
		}

		if (MenuCommands)
		{
			// The tutorial recommendation shows until FirstTimePlaying becomes nonzero.
			if (FirstTimePlaying == 0)
			{
				TutorialRecommendation.active = true;
			}
			else
			{
				TutorialRecommendation.active = false;
			}

			// Pieces add up: PaperShredsGotten of 2 turns on entries 0 to 3. Nothing here turns
			// them off.
			if (PaperShredsGotten > 0)
			{
				PaperShreds[0].active = true;
				PaperShreds[1].active = true;
			}

			if (PaperShredsGotten > 1)
			{
				PaperShreds[2].active = true;
				PaperShreds[3].active = true;
			}

			if (PaperShredsGotten > 2)
			{
				PaperShreds[4].active = true;
				PaperShreds[5].active = true;
			}
		}
		else if (CheckAllies)
		{
			// Each branch acts only while its chosen ally is inactive, so the toggles run once per
			// change, not every frame.
			if (AllyID == 1 && !Allies[0].active)
			{
				Allies[0].active = true;
				Allies[1].active = false;
				Allies[2].active = false;
				Allies[3].active = false;
			}

			if (AllyID == 2 && !Allies[1].active)
			{
				Allies[0].active = false;
				Allies[1].active = true;
				Allies[2].active = false;
				Allies[3].active = false;
			}

			if (AllyID == 3 && !Allies[2].active)
			{
				Allies[0].active = false;
				Allies[1].active = false;
				Allies[2].active = true;
				Allies[3].active = false;
			}

			if (AllyID == 4 && !Allies[3].active)
			{
				Allies[0].active = false;
				Allies[1].active = false;
				Allies[2].active = false;
				Allies[3].active = true;
			}
		}

		// Looked up by tag each frame; null when no ally exists.
		Ally = UnityEngine.GameObject.FindGameObjectWithTag("Ally");

		if (LANRAVANDoorCommand.StagesGoneThrough > 10)
		{
			if (StaticCryptoShop != CryptoShopB)
			{
				StaticCryptoShop = CryptoShopB;
			}
		}

		// The request stays pending until an ally exists. The name picks which of the two AI
		// classes gets Transport; any other name just clears the flag.
		if (TeleportAllies)
		{
			if (Ally != null)
			{
				if (Ally.name == "Ally-Zombie" || Ally.name == "Ally-Rat" || Ally.name == "Ally-Clucky" || Ally.name == "Ally-Avigail")
				{
					HHOAAI.Transport = true;
				}

				if (Ally.name == "Ally-Swarm" || Ally.name == "Ally-Bee")
				{
					HHOAFAI.Transport = true;
				}

				TeleportAllies = false;
			}
		}

		// Resets the unlock keys and the save slot in PlayerPrefs; the static fields in memory are
		// not touched here.
		if (EraseAll)
		{
			EraseAll = false;
			this.EraseTheGameFunctions();
			this.StartCoroutine(this.DeleteSaveFile());
		}

		if (LoadingDone)
		{
			// Cleared first so the hall is spawned only once per load.
			LoadingDone = false;

			if (LANRAVANDoorCommand.NextRoomIsBoss)
			{
				LANRAVANDoorCommand.InsideBossRoom = false;
			}

			HHOGUI.UpdateCostume = true;

			if (!MenuCommands)
			{
				UnityEngine.GameObject hall = UnityEngine.Object.Instantiate(LANRAVANDoorCommand.NextRoomToSpawn);
				// The new hall is placed at x 0 and a fixed z, and the player is moved to the
				// stored XPosition.
				hall.transform.position = (new UnityEngine.Vector3(0,hall.transform.position.y,hall.transform.position.z));
				hall.transform.position = (new UnityEngine.Vector3(hall.transform.position.x,hall.transform.position.y,0.8682469f));
				LANRAVANDoorCommand.CurrentHall = hall;
				Player = UnityEngine.GameObject.FindWithTag("Player").transform;
				Player.transform.position = (new UnityEngine.Vector3(LANRAVANDoorCommand.XPosition, Player.transform.position.y, Player.transform.position.z));
			}
		}

		// TierHelp[0] is the floor count capped at 3, [1] covers 4 to 6, and [2] covers 7 to 8,
		// each capped at its top. Example: 8 gives 3, 6, 8. A count below a range leaves that slot
		// at its last value.
		if (NumberOfFloorWeaponsUnlocked < 4)
		{
			TierHelp[0] = NumberOfFloorWeaponsUnlocked;
		}
		else
		{
			TierHelp[0] = 3;
		}

		if (NumberOfFloorWeaponsUnlocked > 3 && NumberOfFloorWeaponsUnlocked < 7)
		{
			TierHelp[1] = NumberOfFloorWeaponsUnlocked;
		}
		else if (NumberOfFloorWeaponsUnlocked > 6)
		{
			TierHelp[1] = 6;
		}

		if (NumberOfFloorWeaponsUnlocked > 6 && NumberOfFloorWeaponsUnlocked < 9)
		{
			TierHelp[2] = NumberOfFloorWeaponsUnlocked;
		}
		else if (NumberOfFloorWeaponsUnlocked > 8)
		{
			TierHelp[2] = 8;
		}

		// TierHelp[3] is the basement count capped at 3. Example: 10 gives [3] = 3 and [4] = [5] =
		// 8.
		if (NumberOfBasementWeaponsUnlocked < 4)
		{
			TierHelp[3] = NumberOfBasementWeaponsUnlocked;
		}
		else
		{
			TierHelp[3] = 3;
		}

		if (NumberOfBasementWeaponsUnlocked > 4 && NumberOfBasementWeaponsUnlocked < 9)
		{
			TierHelp[4] = NumberOfBasementWeaponsUnlocked;
		}
		else if (NumberOfBasementWeaponsUnlocked > 8)
		{
			TierHelp[4] = 8;
		}

		if (NumberOfBasementWeaponsUnlocked > 4 && NumberOfBasementWeaponsUnlocked < 9)
		{
			TierHelp[5] = NumberOfBasementWeaponsUnlocked;
		}
		else if (NumberOfBasementWeaponsUnlocked > 8)
		{
			TierHelp[5] = 8;
		}

		if (DeleteCurrentFile)
		{
			// The coroutine runs over later frames; the flag is cleared now.
			this.StartCoroutine(this.DeleteSaveFile());
			DeleteCurrentFile = false;
		}

		if (SaveCurrentFile)
		{
			this.SaveGame();
			SaveCurrentFile = false;
		}

		if (SaveCurrentFunctions)
		{
			this.SaveTheGameFunctions();
			SaveCurrentFunctions = false;
		}
	}

	public void SaveTheGameFunctions()
	{
		// Writes nine unlock keys; EraseTheGameFunctions zeroes the same keys.
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.UP",UnlockablePoints);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.BU",BasementsUnlocked);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.FWU",NumberOfFloorWeaponsUnlocked);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.BWU",NumberOfBasementWeaponsUnlocked);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.DU",DifficultyUnlocked);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.KTFB",KeyToFinalBoss);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.SPU",StrikePackageUnlocked);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.PS",PaperShredsGotten);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.FTP",FirstTimePlaying);
	}

	public void EraseTheGameFunctions()
	{
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.UP",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.BU",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.FWU",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.BWU",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.DU",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.KTFB",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.SPU",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.PS",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.FTP",0);
	}

	/// <summary>
	/// GetInt returns 0 for a missing key, so a first run starts with all unlocks at zero.
	/// </summary>
	public void StartUpGame()
	{
		UnlockablePoints = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.UP");
		BasementsUnlocked = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.BU");
		NumberOfFloorWeaponsUnlocked = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.FWU");
		NumberOfBasementWeaponsUnlocked = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.BWU");
		DifficultyUnlocked = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.DU");
		KeyToFinalBoss = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.KTFB");
		StrikePackageUnlocked = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.SPU");
		PaperShredsGotten = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.PS");
		FirstTimePlaying = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.FTP");
	}

	/// <summary>
	/// Runs in one call, so SavingFile is true only inside it.
	/// </summary>
	public void SaveGame()
	{
		SavingFile = true;
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-0",GameDifficulty);
		// Stored one stage ahead, so a save at stage 5 loads as stage 6.
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-1",LANRAVANDoorCommand.StagesGoneThrough + 1);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-2",HHOGUI.CurrentHearts);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-3",HHOGUI.AddedHeartMax);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-4",HHOGUI.CurrentMana);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-5",HHOGUI.AddedManaMax);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-6",HHOGUI.CurrentBar);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-7",HHOGUI.WeaponSlot1ID);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-8",HHOGUI.WeaponSlot2ID);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-9",LANRAVANController.StaticCostumeIDs[0]);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-10",LANRAVANController.StaticCostumeIDs[1]);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-11",LANRAVANController.StaticCostumeIDs[2]);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-12",LANRAVANController.StaticCostumeIDs[3]);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-13",HHOGUI.Candies);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-14",HHOGUI.Arrows);

		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-15",AllyID);

		Saved = true;
		FloorSavedOn = LANRAVANDoorCommand.StagesGoneThrough;
		SavingFile = false;
	}

	/// <summary>
	/// Sets the costume first, waits, then restores the stats. Slot keys S1-9 to S1-12 go to the
	/// head, arms, body and legs slots in that order.
	/// </summary>
	public System.Collections.IEnumerator LoadGame()
	{
		LoadingFile = true;
		HHOGUI.HeadSlotID = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-9");
		HHOGUI.ArmsSlotID = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-10");
		HHOGUI.BodySlotID = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-11");
		HHOGUI.LegsSlotID = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-12");
		HHOGUI.UpdateCostume = true;
		yield return new UnityEngine.WaitForSeconds(0.01f);
		GameDifficulty = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-0");
		LANRAVANDoorCommand.StagesGoneThrough = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-1");
		HHOGUI.CurrentHearts = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-2");
		HHOGUI.AddedHeartMax = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-3");
		HHOGUI.CurrentMana = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-4");
		HHOGUI.AddedManaMax = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-5");
		HHOGUI.CurrentBar = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-6");
		HHOGUI.WeaponSlot1ID = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-7");
		HHOGUI.WeaponSlot2ID = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-8");
		HHOGUI.Candies = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-13");
		HHOGUI.Arrows = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-14");
		AllyID = UnityEngine.PlayerPrefs.GetInt("LANRAVAN.S1-15");
		LoadingFile = false;
		// LoadingDone is set before the final wait, so Update spawns the hall before the hearts
		// are topped up.
		LoadingDone = true;
		yield return new UnityEngine.WaitForSeconds(0.25f);
		// Difficulty 0 or 1 adds 6 + TotalBuffs[2], 2 adds 5, and 3 adds 4; other values add
		// nothing. Example: difficulty 2, 3 saved hearts and a buff of 1 gives 9.
		if (GameDifficulty == 0 || GameDifficulty == 1)
		{
			HHOGUI.CurrentHearts = (int) (HHOGUI.CurrentHearts + (6 + LANRAVANController.TotalBuffs[2]));
		}

		if (GameDifficulty == 2)
		{
			HHOGUI.CurrentHearts = (int) (HHOGUI.CurrentHearts + (5 + LANRAVANController.TotalBuffs[2]));
		}

		if (GameDifficulty == 3)
		{
			HHOGUI.CurrentHearts = (int) (HHOGUI.CurrentHearts + (4 + LANRAVANController.TotalBuffs[2]));
		}
		
		yield break;
	}

	/// <summary>
	/// Zeroes every slot key between two 0.1 s waits; DeletingFile stays true across the whole
	/// span.
	/// </summary>
	public System.Collections.IEnumerator DeleteSaveFile()
	{
		DeletingFile = true;
		yield return new UnityEngine.WaitForSeconds(0.1f);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-0",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-1",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-2",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-3",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-4",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-5",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-6",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-7",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-8",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-9",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-10",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-11",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-12",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-13",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-14",0);
		UnityEngine.PlayerPrefs.SetInt("LANRAVAN.S1-15",0);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		DeletingFile = false;
		
		yield break;
	}
}
