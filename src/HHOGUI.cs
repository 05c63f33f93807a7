/// <summary>
/// Drives the player's HUD and inventory. Each frame, Update reads input and shared static state,
/// applies item pickups, weapon swaps, the damage cooldown and save eligibility, and pushes the
/// equipped weapon and costume IDs into LANRAVANController. OnGUI then draws the bar, heart and
/// mana rows, plus the inventory, pause menu, quit and save panels, from that same state. Most
/// state is in public static fields, so other scripts can raise flags such as IDAquired,
/// TakenDamage, UpdateCostume or DisplayWeaponShopCase, and the next Update acts on them and clears
/// them. Items share one global ID range, and each slot stores a local index found by subtracting a
/// per-category offset of 0, 29, 58, 87 or 116. Start resets a fresh game's loadout and, after 0.1
/// seconds, turns on the per-frame push of equipment into the controller.
/// </summary>
[System.Serializable]
public class HHOGUI : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Assigned to GUI.skin at the start of every OnGUI, with button word wrap forced on, so it
	/// shapes every control drawn later in that pass.
	/// </summary>
	public UnityEngine.GUISkin GuiSkin;
	
	/// <summary>
	/// Indexed by CurrentHearts minus twice the icon position, so it needs an entry for every value
	/// CurrentHearts can take, up to MaxHearts * 2 after the clamp at the end of Update.
	/// </summary>
	public UnityEngine.Texture[] HeartTexture;
	
	/// <summary>
	/// Indexed the same way as HeartTexture, using CurrentMana, up to MaxMana * 2.
	/// </summary>
	public UnityEngine.Texture[] ManaTexture;
	
	/// <summary>
	/// Indexed by CurrentBar minus twice the icon position. Update cuts CurrentBar of 16 or more
	/// back to 14, so indices up to 15 can be read.
	/// </summary>
	public UnityEngine.Texture[] BarTexture;
	
	/// <summary>
	/// When false, OnGUI skips the HUD rows, the Inventory button and the menu panel, but an open
	/// inventory panel is still drawn. Pressing C and V in the same frame sets it false, and
	/// nothing here sets it back.
	/// </summary>
	[System.NonSerialized]
	public static  bool ShowGUI = true;
	
	/// <summary>
	/// Extra heart icons on top of buffs. MaxHearts is rebuilt from this every Update, so raising
	/// this value is what makes MaxHearts grow for good.
	/// </summary>
	[System.NonSerialized]
	public static  int AddedHeartMax = 0;
	
	[System.NonSerialized]
	public static  int AddedManaMax = 0;
	
	/// <summary>
	/// Bar fill, at two units per icon across seven icons. It gains one unit each time BarAdd
	/// passes 4.
	/// </summary>
	[System.NonSerialized]
	public static  int CurrentBar = 6;
	
	/// <summary>
	/// Recomputed every Update as TotalBuffs[1] + AddedHeartMax + 3, then truncated. For example, a
	/// buff total of 1.5 with one added heart gives (int)5.5 = 5 icons. OnGUI draws at most ten.
	/// </summary>
	[System.NonSerialized]
	public static  int MaxHearts = 3;
	
	/// <summary>
	/// Two units per heart icon. It is clamped to MaxHearts * 2 at the end of Update, with no lower
	/// bound there.
	/// </summary>
	[System.NonSerialized]
	public static  int CurrentHearts = 6;
	
	/// <summary>
	/// Rebuilt every Update from TotalBuffs[11] + AddedManaMax + 3, in the same way as MaxHearts.
	/// </summary>
	[System.NonSerialized]
	public static  int MaxMana = 3;
	
	/// <summary>
	/// Two units per mana icon, clamped to MaxMana * 2 at the end of Update.
	/// </summary>
	[System.NonSerialized]
	public static  int CurrentMana = 6;
	
	/// <summary>
	/// Counter raised elsewhere. When it exceeds 4, Update resets it to 0 and adds one unit to
	/// CurrentBar, whatever the excess was.
	/// </summary>
	[System.NonSerialized]
	public static  int BarAdd = 0;
	
	/// <summary>
	/// -1 means the second weapon slot is empty. Swapping to slot 2 and drawing its picture are
	/// skipped until a weapon pickup fills it.
	/// </summary>
	[System.NonSerialized]
	public static  int WeaponSlot2ID = -1;
	
	/// <summary>
	/// Either 1 or 2. It picks which slot's weapon is copied into CurrentWeaponEquipped and which
	/// slot a new weapon replaces.
	/// </summary>
	[System.NonSerialized]
	public static  int WeaponSlotSelected = 1;
	
	/// <summary>
	/// Global ID of a pending pickup, or -1 for none. Update handles it once and then sets it back
	/// to -1.
	/// </summary>
	[System.NonSerialized]
	public static  int IDAquired = -1;
	
	/// <summary>
	/// Panel backgrounds. OnGUI reads entries 0 to 6.
	/// </summary>
	public UnityEngine.Texture[] GUIBackGround;
	
	/// <summary>
	/// Button faces. OnGUI reads entries 0 to 7, each under an invisible GUI.Button with the same
	/// rectangle where the texture is clickable.
	/// </summary>
	public UnityEngine.Texture[] GUIButton;
	
	public UnityEngine.Texture[] GUIEmptySlotTexture;
	
	/// <summary>
	/// While true, Update sets Time.timeScale to 0 and shows PauseButton, and OnGUI draws the
	/// inventory panel instead of the Inventory button.
	/// </summary>
	[System.NonSerialized]
	public static  bool InventoryActive = false;
	
	/// <summary>
	/// Weapon descriptions, indexed by local weapon index (global ID minus 116).
	/// </summary>
	public string[] ItemDescription;
	
	public int[] SlotItemIDs;
	
	/// <summary>
	/// Local head-piece index. The head offset is 0, so it equals the global ID. It indexes
	/// HeadTextures, HeadDesc, CostumeBuffIDs and CostumeBuffAmounts.
	/// </summary>
	[System.NonSerialized]
	public static  int HeadSlotID = 0;
	
	public UnityEngine.Texture[] HeadTextures;
	
	/// <summary>
	/// Local weapon index for slot 1. The global ID is this value plus 116.
	/// </summary>
	[System.NonSerialized]
	public static  int WeaponSlot1ID = 0;
	
	public UnityEngine.Texture[] WeaponTextures;
	
	/// <summary>
	/// Local body-piece index. The global ID is this value plus 29.
	/// </summary>
	[System.NonSerialized]
	public static  int BodySlotID = 0;
	
	public UnityEngine.Texture[] BodyTextures;
	
	/// <summary>
	/// Local arm-piece index. The global ID is this value plus 58.
	/// </summary>
	[System.NonSerialized]
	public static  int ArmsSlotID = 0;
	
	public UnityEngine.Texture[] ArmsTextures;
	
	/// <summary>
	/// Local leg-piece index. The global ID is this value plus 87.
	/// </summary>
	[System.NonSerialized]
	public static  int LegsSlotID = 0;
	
	public UnityEngine.Texture[] LegsTextures;
	
	/// <summary>
	/// Category for each global item ID: 0 head, 1 body, 2 arms, 3 legs, 4 weapon. With any other
	/// value, a pickup only clears IDAquired.
	/// </summary>
	public int[] IDProperties;
	
	/// <summary>
	/// Stays false until Start has waited 0.1 seconds. Until then, Update does not write weapon or
	/// costume IDs into LANRAVANController.
	/// </summary>
	private  bool Check = false;
	
	[System.NonSerialized]
	public static  int[] CostumeID;
	
	/// <summary>
	/// Cleared when a hit is handled, and set true again by DamageReset after InvincTime. OnEnable
	/// and quitting to the main menu also set it true.
	/// </summary>
	[System.NonSerialized]
	public static  bool CanTakeDamage = true;
	
	/// <summary>
	/// Raised by other code to report a hit. The next Update plays a hurt clip and clears it.
	/// </summary>
	[System.NonSerialized]
	public static  bool TakenDamage;
	
	/// <summary>
	/// Seconds of invulnerability after a hit. It is measured in scaled time, so the countdown
	/// stops while the open inventory has time frozen.
	/// </summary>
	public float InvincTime = 1.75F;
	
	public UnityEngine.GameObject SI;
	
	/// <summary>
	/// Prefab spawned at this object's position for each item that a pickup replaces. Its name is
	/// set to the replaced item's global ID.
	/// </summary>
	public UnityEngine.GameObject Loot;
	
	/// <summary>
	/// Display names, indexed by the buff IDs stored in CostumeBuffIDs.
	/// </summary>
	public string[] BuffNames;
	
	/// <summary>
	/// Together with the three flags below, tells the next CostumePickUp run which costume buff
	/// arrays to clear. That run lowers each flag it acts on.
	/// </summary>
	private  bool HeadPiece = false;
	
	private  bool ArmPiece = false;
	
	private  bool BodyPiece = false;
	
	private  bool LegPiece = false;
	
	/// <summary>
	/// These four description arrays are indexed by their slot's local index, like the matching
	/// texture arrays.
	/// </summary>
	public string[] HeadDesc;
	
	public string[] BodyDesc;
	
	public string[] ArmsDesc;
	
	public string[] LegsDesc;
	
	/// <summary>
	/// Nine text pieces joined in order for the inventory info box. Every path that fills it writes
	/// all nine, blanking the ones it does not use.
	/// </summary>
	public string[] Desc;
	
	/// <summary>
	/// Buff ID for each local costume index, shared by all four piece types. CostumeBuffAmounts
	/// holds the amount at the same index; for example, HeadSlotID 3 sets
	/// BuffAmounts1[CostumeBuffIDs[3]] to CostumeBuffAmounts[3].
	/// </summary>
	public int[] CostumeBuffIDs;
	
	public float[] CostumeBuffAmounts;
	
	/// <summary>
	/// Picture shown in the inventory info area. TextureProperty picks the size of the frame it is
	/// drawn in.
	/// </summary>
	public UnityEngine.Texture Image;
	
	/// <summary>
	/// 0 draws Image in a 130x130 square; 1 draws it in a 70x130 upright frame, used for weapons.
	/// Any other value draws no picture.
	/// </summary>
	public int TextureProperty = 0;
	
	/// <summary>
	/// Count shown on the second collectible button. A fresh game in Start sets it to 30.
	/// </summary>
	[System.NonSerialized]
	public static  int Arrows = 10;
	
	/// <summary>
	/// Entry 0 goes with Candies and entry 1 with Arrows, both for the buttons and for
	/// CollectibleDesc.
	/// </summary>
	public UnityEngine.Texture[] CollectibleTextures;
	
	public string[] CollectibleDesc;
	
	[System.NonSerialized]
	public static  int Candies = 0;
	
	/// <summary>
	/// Looked up by the "Storage" tag on every pickup, and dropped Loot is parented under it. An
	/// object with that tag must exist whenever IDAquired is set.
	/// </summary>
	public UnityEngine.Transform Storage;
	
	/// <summary>
	/// Three clips per head-piece index: head index h plays one of clips 3h to 3h+2.
	/// </summary>
	public UnityEngine.AudioClip[] HurtAudio;
	
	public UnityEngine.GameObject PauseButton;
	
	/// <summary>
	/// True while the pause menu replaces the inventory panel. The inventory's menu button sets it;
	/// the Back button and the pause keys clear it.
	/// </summary>
	public bool MenuActive = false;
	
	/// <summary>
	/// Text of the quit confirmation, picked every Update from MenuDescriptions entries 0 to 2 by
	/// save state.
	/// </summary>
	private  string MenuDesc;
	
	/// <summary>
	/// Entries 0 to 2 feed MenuDesc and entries 3 to 7 feed SaveMenuDesc.
	/// </summary>
	public string[] MenuDescriptions;
	
	private  string SaveMenuDesc;
	
	/// <summary>
	/// Recomputed every Update. It is true only in a hallway with no Enemy-tagged objects, with
	/// EndlessMode 0, and not at stage 10 unless BasementsUnlocked is 1.
	/// </summary>
	private  bool CanSave = false;
	
	/// <summary>
	/// Set by the Save button and cleared once the save request goes out, so one click sends at
	/// most one request.
	/// </summary>
	private  bool Clicked;
	
	/// <summary>
	/// Refilled every frame with all objects tagged "Enemy". Only its length is used.
	/// </summary>
	private  UnityEngine.GameObject[] Enemys;
	
	/// <summary>
	/// Raised elsewhere to reapply the four equipped pieces' buffs without clearing the arrays
	/// first. The next Update consumes it.
	/// </summary>
	[System.NonSerialized]
	public static  bool UpdateCostume = false;
	
	/// <summary>
	/// Once true, Update gives all five slots random indices and starts Reseterer, which sets it
	/// true again 1.25 seconds later. Nothing shown stops this cycle once it begins.
	/// </summary>
	public bool TexReset;
	
	/// <summary>
	/// Destroyed, if present, before loading the main menu.
	/// </summary>
	public UnityEngine.GameObject CommandCentre;
	
	/// <summary>
	/// Request from other code to open the inventory on the weapon whose global ID is
	/// ShopCaseIDValue. The next Update consumes it.
	/// </summary>
	[System.NonSerialized]
	public static  bool DisplayWeaponShopCase = false;
	
	[System.NonSerialized]
	public static  bool DisplayClothesShopCase = false;
	
	/// <summary>
	/// Global weapon ID used by the shop case. 116 is subtracted from it, so it must be 116 or
	/// more.
	/// </summary>
	[System.NonSerialized]
	public static  int ShopCaseIDValue = 0;
	
	/// <summary>
	/// Together with SavingMessageOpen, records which confirmation panel sits beside the menu.
	/// Opening one closes the other.
	/// </summary>
	private  bool QuitMessageOpen = false;
	
	private  bool SavingMessageOpen = false;
	
	/// <summary>
	/// The damage flags are static and keep their values across scenes, so each enable starts with
	/// damage allowed and no pending hit.
	/// </summary>
	public virtual  void OnEnable()
	{
		HHOGUI.CanTakeDamage = true;
		HHOGUI.TakenDamage = false;
	}
	
	/// <summary>
	/// Waits 1.25 seconds of scaled time and raises TexReset. The next Update then shuffles the
	/// slots and starts this coroutine again.
	/// </summary>
	public virtual  System.Collections.IEnumerator Reseterer()
	{
		yield return new UnityEngine.WaitForSeconds(1.25F);
		this.TexReset = true;
	}
	
	/// <summary>
	/// Unity applies serialized inspector values after construction, so a value saved on the
	/// component overrides this default.
	/// </summary>
	public HHOGUI()
	{
		this.InvincTime = 1.75F;
	}
	
	/// <summary>
	/// Runs once per frame, before OnGUI draws. Pickups are applied before the Check step copies
	/// slot IDs into the controller, so a new item reaches it in the same frame. Hearts and mana
	/// are clamped last, after their maximums are rebuilt.
	/// </summary>
	public virtual  void Update()
	{
		// Opens the inventory on a weapon's stats. Subtracting 116 from the global ID gives the
		// local weapon index, so ShopCaseIDValue 130 shows weapon 14.
		if (HHOGUI.DisplayWeaponShopCase == true)
		{
			HHOGUI.InventoryActive = true;
			HHOGUI.DisplayWeaponShopCase = false;
			this.TextureProperty = 1;
			this.Image = this.WeaponTextures[HHOGUI.ShopCaseIDValue - 116];
			this.Desc[0] = this.ItemDescription[HHOGUI.ShopCaseIDValue - 116];
			this.Desc[1] = "\n DAMAGE: ";
			this.Desc[2] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponDamageS[HHOGUI.ShopCaseIDValue - 116].ToString(), "         ");
			this.Desc[3] = "\n SPEED: ";
			// The speed shown is the sum of the weapon's two speed values.
			this.Desc[4] = Boo.Lang.Runtime.RuntimeServices.op_Addition((LANRAVANController.WeaponSpeed1S[HHOGUI.ShopCaseIDValue - 116] + LANRAVANController.WeaponSpeed2S[HHOGUI.ShopCaseIDValue - 116]).ToString(), " seconds");
			this.Desc[5] = "\n RANGE: ";
			this.Desc[6] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponRangeS[HHOGUI.ShopCaseIDValue - 116].ToString(), "         ");
			this.Desc[7] = "\n KNOCKBACK: ";
			this.Desc[8] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponKnockbackS[HHOGUI.ShopCaseIDValue - 116].ToString(), "         ");
		}
		// GetKeyDown is true only on the frame a key goes down, so each of these key pairs must be
		// pressed in the same frame.
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("v"))
		{
			HHOGUI.ShowGUI = false;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("y"))
		{
			// Queues global item 213 as a pickup, handled further down in this same Update.
			HHOGUI.IDAquired = 213;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("u"))
		{
			// Adds 5 units. The clamp at the end of Update keeps the result within MaxHearts * 2.
			HHOGUI.CurrentHearts += 5;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("i"))
		{
			HHOGUI.CurrentMana += 2;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("o"))
		{
			// Only the AddedHeartMax increment lasts, because MaxHearts is rebuilt from it later
			// in this Update. The same holds for the mana pair below.
			HHOGUI.AddedHeartMax++;
			HHOGUI.MaxHearts += 2;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("p"))
		{
			HHOGUI.AddedManaMax++;
			HHOGUI.MaxMana += 2;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("h"))
		{
			// Queues a random global ID from 0 to 226 as a pickup.
			HHOGUI.IDAquired = UnityEngine.Random.Range(0, 227);
		}
		if (this.TexReset == true)
		{
			// Random.Range with int arguments excludes the upper bound, so weapons get 0 to 119
			// and each costume slot gets 0 to 27.
			HHOGUI.WeaponSlot1ID = UnityEngine.Random.Range(0, 120);
			HHOGUI.HeadSlotID = UnityEngine.Random.Range(0, 28);
			HHOGUI.BodySlotID = UnityEngine.Random.Range(0, 28);
			HHOGUI.ArmsSlotID = UnityEngine.Random.Range(0, 28);
			HHOGUI.LegsSlotID = UnityEngine.Random.Range(0, 28);
			this.TexReset = false;
			this.StartCoroutine(this.Reseterer());
		}
		// Searched every frame. Its count gates saving and picks the save text.
		this.Enemys = UnityEngine.GameObject.FindGameObjectsWithTag("Enemy");
		if (LANRAVANDoorCommand.InHallway == true && this.Enemys.Length == 0 && (LANRAVANDoorCommand.StagesGoneThrough != 10 || LANRAVANGeneralCommands.BasementsUnlocked == 1) && LANRAVANGeneralCommands.EndlessMode == 0)
		{
			this.CanSave = true;
		}
		else
		{
			this.CanSave = false;
		}
		if (HHOGUI.UpdateCostume == true)
		{
			HHOGUI.UpdateCostume = false;
			LANRAVANController.BuffAmounts1[this.CostumeBuffIDs[HHOGUI.HeadSlotID]] = this.CostumeBuffAmounts[HHOGUI.HeadSlotID];
			LANRAVANController.BuffAmounts2[this.CostumeBuffIDs[HHOGUI.ArmsSlotID]] = this.CostumeBuffAmounts[HHOGUI.ArmsSlotID];
			LANRAVANController.BuffAmounts3[this.CostumeBuffIDs[HHOGUI.BodySlotID]] = this.CostumeBuffAmounts[HHOGUI.BodySlotID];
			LANRAVANController.BuffAmounts4[this.CostumeBuffIDs[HHOGUI.LegsSlotID]] = this.CostumeBuffAmounts[HHOGUI.LegsSlotID];
		}
		// Chooses the save text. Entry 3 means saving is allowed, 7 is for endless mode, and 5 is
		// for being outside the hallway. In the hallway, entry 4 is for live enemies, then entry 6
		// for stage 10 without basements, and entry 6 wins when both hold.
		if (this.CanSave == true)
		{
			this.SaveMenuDesc = this.MenuDescriptions[3];
		}
		else
		{
			if (LANRAVANGeneralCommands.EndlessMode == 1)
			{
				this.SaveMenuDesc = this.MenuDescriptions[7];
			}
			else
			{
				if (LANRAVANDoorCommand.InHallway == false)
				{
					this.SaveMenuDesc = this.MenuDescriptions[5];
				}
				else
				{
					if (this.Enemys.Length > 0)
					{
						this.SaveMenuDesc = this.MenuDescriptions[4];
					}
					if (LANRAVANDoorCommand.StagesGoneThrough == 10 && LANRAVANGeneralCommands.BasementsUnlocked == 0)
					{
						this.SaveMenuDesc = this.MenuDescriptions[6];
					}
				}
			}
		}
		// Entry 0 is used when the save was made on the current stage, or when there is no save
		// and StagesGoneThrough is 0. Entry 2 is used when the save is from another stage, and
		// entry 1 when there is no save and some stage has been passed.
		if (LANRAVANGeneralCommands.Saved == true)
		{
			if (LANRAVANGeneralCommands.FloorSavedOn == LANRAVANDoorCommand.StagesGoneThrough)
			{
				this.MenuDesc = this.MenuDescriptions[0];
			}
			else
			{
				this.MenuDesc = this.MenuDescriptions[2];
			}
		}
		else
		{
			if (LANRAVANDoorCommand.StagesGoneThrough == 0)
			{
				this.MenuDesc = this.MenuDescriptions[0];
			}
			else
			{
				this.MenuDesc = this.MenuDescriptions[1];
			}
		}
		// A timeScale of 0 pauses physics and every scaled WaitForSeconds here, including
		// DamageReset, Reseterer and CostumePickUp. It is set back to 1 on every frame the
		// inventory is closed.
		if (HHOGUI.InventoryActive == true)
		{
			this.PauseButton.active = true;
			UnityEngine.Time.timeScale = 0;
		}
		else
		{
			this.PauseButton.active = false;
			UnityEngine.Time.timeScale = 1;
		}
		// Rebuilt every frame, so any direct change to MaxHearts or MaxMana made elsewhere lasts
		// only until this line runs.
		HHOGUI.MaxHearts = (int)(LANRAVANController.TotalBuffs[1] + HHOGUI.AddedHeartMax + 3);
		HHOGUI.MaxMana = (int)(LANRAVANController.TotalBuffs[11] + HHOGUI.AddedManaMax + 3);
		// Integer division: a CurrentBar of 16 or more gives a quotient above 7 and is cut to 14,
		// while 15 gives 7 and is left as it is.
		if (HHOGUI.CurrentBar / 2 > 7)
		{
			HHOGUI.CurrentBar = 14;
		}
		// A CurrentBar of up to 13 gains one unit. At 14 or 15 the quotient is 7, so it stays.
		if (HHOGUI.BarAdd > 4)
		{
			HHOGUI.BarAdd = 0;
			if (HHOGUI.CurrentBar / 2 < 7)
			{
				HHOGUI.CurrentBar++;
			}
		}
		// Triggered by key binding 9, Escape or Tab. They do nothing while the controller's
		// Pathetic flag is set. With the menu closed they toggle the inventory; with it open they
		// close the menu, the inventory and both confirmation panels at once.
		if (UnityEngine.Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[9].ToString()) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Tab))
		{
			if (!LANRAVANController.Pathetic)
			{
				if (!this.MenuActive)
				{
					if (HHOGUI.InventoryActive == true)
					{
						HHOGUI.InventoryActive = false;
					}
					else
					{
						HHOGUI.InventoryActive = true;
					}
				}
				else
				{
					this.MenuActive = false;
					HHOGUI.InventoryActive = false;
					this.SavingMessageOpen = false;
					this.QuitMessageOpen = false;
				}
			}
		}
		// Random.Range excludes the upper bound, so head index 2 plays clip 6, 7 or 8. Damage is
		// then blocked until DamageReset completes after InvincTime.
		if (HHOGUI.TakenDamage == true)
		{
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.HurtAudio[UnityEngine.Random.Range(3 * LANRAVANController.StaticCostumeIDs[0], 3 * LANRAVANController.StaticCostumeIDs[0] + 3)]);
			HHOGUI.CanTakeDamage = false;
			HHOGUI.TakenDamage = false;
			this.StartCoroutine(this.DamageReset());
		}
		// Each costume branch drops the replaced piece as Loot named with its global ID, then
		// stores the new local index. For example, a body pickup with global ID 40 sets BodySlotID
		// to 11, and a previous body index of 5 drops an item named "34".
		if (HHOGUI.IDAquired > -1)
		{
			this.Storage = UnityEngine.GameObject.FindWithTag("Storage").transform;
			if (this.IDProperties[HHOGUI.IDAquired] == 0)
			{
				this.HeadPiece = true;
				// StartCoroutine runs CostumePickUp up to its first yield, so the head buff array
				// is cleared at once. The write-back after the wait then sees the new HeadSlotID
				// set below.
				this.StartCoroutine(this.CostumePickUp());
				this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
				// Named before the slot changes, so the dropped item carries the old piece's ID.
				// The head offset is 0, so local and global IDs match.
				this.SI.name = HHOGUI.HeadSlotID.ToString();
				HHOGUI.HeadSlotID = HHOGUI.IDAquired;
				this.SI.transform.parent = this.Storage.transform;
			}
			if (this.IDProperties[HHOGUI.IDAquired] == 1)
			{
				this.BodyPiece = true;
				this.StartCoroutine(this.CostumePickUp());
				this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
				this.SI.name = (HHOGUI.BodySlotID + 29).ToString();
				HHOGUI.BodySlotID = HHOGUI.IDAquired - 29;
				this.SI.transform.parent = this.Storage.transform;
			}
			if (this.IDProperties[HHOGUI.IDAquired] == 2)
			{
				this.ArmPiece = true;
				this.StartCoroutine(this.CostumePickUp());
				this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
				this.SI.name = (HHOGUI.ArmsSlotID + 58).ToString();
				HHOGUI.ArmsSlotID = HHOGUI.IDAquired - 58;
				this.SI.transform.parent = this.Storage.transform;
			}
			if (this.IDProperties[HHOGUI.IDAquired] == 3)
			{
				this.LegPiece = true;
				this.StartCoroutine(this.CostumePickUp());
				this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
				this.SI.name = (HHOGUI.LegsSlotID + 87).ToString();
				HHOGUI.LegsSlotID = HHOGUI.IDAquired - 87;
				this.SI.transform.parent = this.Storage.transform;
			}
			// Weapons leave costume buffs alone. An empty slot 2 takes the new weapon and becomes
			// selected, with nothing dropped. Otherwise the selected slot's weapon is dropped as
			// Loot, named its local index plus 116, and replaced.
			if (this.IDProperties[HHOGUI.IDAquired] == 4)
			{
				if (HHOGUI.WeaponSlot2ID < 0)
				{
					HHOGUI.WeaponSlot2ID = HHOGUI.IDAquired - 116;
					HHOGUI.WeaponSlotSelected = 2;
				}
				else
				{
					// Any selection other than 1 sends the new weapon to slot 2.
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(HHOGUI.WeaponSlotSelected, 1))
					{
						this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
						this.SI.name = (HHOGUI.WeaponSlot1ID + 116).ToString();
						HHOGUI.WeaponSlot1ID = HHOGUI.IDAquired - 116;
						this.SI.transform.parent = this.Storage.transform;
					}
					else
					{
						this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
						this.SI.name = (HHOGUI.WeaponSlot2ID + 116).ToString();
						HHOGUI.WeaponSlot2ID = HHOGUI.IDAquired - 116;
						this.SI.transform.parent = this.Storage.transform;
					}
				}
			}
			// Cleared whatever the category, so an ID with no matching category is simply
			// discarded.
			HHOGUI.IDAquired = -1;
		}
		// Key binding 6 swaps weapon slots, but only when the controller is not Busy and slot 2
		// holds a weapon.
		if (UnityEngine.Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[6].ToString()))
		{
			if (!LANRAVANController.Busy)
			{
				if (HHOGUI.WeaponSlot2ID != -1)
				{
					if (HHOGUI.WeaponSlotSelected == 1)
					{
						HHOGUI.WeaponSlotSelected = 2;
					}
					else
					{
						HHOGUI.WeaponSlotSelected = 1;
					}
				}
			}
		}
		// From 0.1 seconds after Start onward, this copies the selected weapon and all four
		// costume slots into the controller every frame. StaticCostumeIDs keeps arms at index 1
		// and body at index 2.
		if (this.Check == true)
		{
			if (HHOGUI.WeaponSlotSelected == 1)
			{
				LANRAVANController.CurrentWeaponEquipped = HHOGUI.WeaponSlot1ID;
			}
			else
			{
				LANRAVANController.CurrentWeaponEquipped = HHOGUI.WeaponSlot2ID;
			}
			LANRAVANController.StaticCostumeIDs[0] = HHOGUI.HeadSlotID;
			LANRAVANController.StaticCostumeIDs[2] = HHOGUI.BodySlotID;
			LANRAVANController.StaticCostumeIDs[1] = HHOGUI.ArmsSlotID;
			LANRAVANController.StaticCostumeIDs[3] = HHOGUI.LegsSlotID;
		}
		// Runs after the maximums are rebuilt, so MaxHearts 4, for example, caps CurrentHearts at
		// 8.
		if (HHOGUI.CurrentHearts > HHOGUI.MaxHearts * 2)
		{
			HHOGUI.CurrentHearts = HHOGUI.MaxHearts * 2;
		}
		if (HHOGUI.CurrentMana > HHOGUI.MaxMana * 2)
		{
			HHOGUI.CurrentMana = HHOGUI.MaxMana * 2;
		}
	}
	
	/// <summary>
	/// For a fresh game (not loaded and StrikePackageUnlocked is 0), resets the loadout: costume
	/// index 0 in every slot, weapon 0 in slot 1, slot 2 empty, 30 arrows and a bar of 6. Outside
	/// endless mode, CurrentHearts then becomes 15, which the first Update clamps to MaxHearts * 2,
	/// for example 6 with the base 3 hearts and no buffs.
	/// </summary>
	public virtual  System.Collections.IEnumerator Start()
	{
		if (!LANRAVANGeneralCommands.CurrentGameIsLoaded)
		{
			if (LANRAVANGeneralCommands.StrikePackageUnlocked == 0)
			{
				HHOGUI.BodySlotID = 0;
				HHOGUI.ArmsSlotID = 0;
				HHOGUI.HeadSlotID = 0;
				HHOGUI.LegsSlotID = 0;
				HHOGUI.Candies = 0;
				HHOGUI.WeaponSlotSelected = 1;
				HHOGUI.WeaponSlot1ID = 0;
				HHOGUI.WeaponSlot2ID = -1;
				// In endless mode, hearts and the added maximums keep the values carried in the
				// static fields.
				if (LANRAVANGeneralCommands.EndlessMode != 1)
				{
					HHOGUI.CurrentHearts = 12;
					HHOGUI.AddedHeartMax = 0;
					HHOGUI.AddedManaMax = 0;
				}
				HHOGUI.Arrows = 30;
				HHOGUI.CurrentBar = 6;
			}
		}
		// This also runs for loaded games, so hearts are refilled on every start outside endless
		// mode.
		if (LANRAVANGeneralCommands.EndlessMode == 0)
		{
			HHOGUI.CurrentHearts = 15;
		}
		// Check turns on only after this wait, so the first frames do not copy slot IDs into the
		// controller.
		yield return new UnityEngine.WaitForSeconds((float)0.1F);
		this.Check = true;
		yield return new UnityEngine.WaitForSeconds(25);
	}
	
	/// <summary>
	/// The wait uses scaled time, so invulnerability lasts longer in real time if the inventory is
	/// opened during it.
	/// </summary>
	public virtual  System.Collections.IEnumerator DamageReset()
	{
		yield return new UnityEngine.WaitForSeconds(this.InvincTime);
		HHOGUI.CanTakeDamage = true;
	}
	
	/// <summary>
	/// Immediate-mode GUI that can run several times per frame. Each GUI.Button call both draws and
	/// reports a click, so a button's block runs in the same pass that drew it. Nothing is drawn
	/// while the controller reports Dead.
	/// </summary>
	public virtual  void OnGUI()
	{
		UnityEngine.GUI.skin = this.GuiSkin;
		UnityEngine.GUI.skin.button.wordWrap = true;
		if (!LANRAVANController.Dead)
		{
			if (this.MenuActive == true)
			{
				if (HHOGUI.ShowGUI == true)
				{
					// Menu buttons are invisible GUI.Buttons laid over the textures drawn just
					// before them, so each texture rectangle and its button rectangle must stay
					// the same.
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 134, 190, 360), this.GUIBackGround[2]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(22, 154, 150, 50), this.GUIButton[4]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(22, 234, 150, 70), this.GUIButton[5]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(22, 234, 150, 70), string.Empty))
					{
						this.QuitMessageOpen = true;
						this.SavingMessageOpen = false;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(22, 314, 150, 70), this.GUIButton[6]);
					// Sets Clicked so that the save request in the panel below goes out once.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(22, 314, 150, 70), string.Empty))
					{
						this.Clicked = true;
						this.QuitMessageOpen = false;
						this.SavingMessageOpen = true;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(22, 394, 150, 70), this.GUIButton[7]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(22, 394, 150, 70), string.Empty))
					{
						this.MenuActive = false;
						this.QuitMessageOpen = false;
						this.SavingMessageOpen = false;
					}
					if (this.QuitMessageOpen == true)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(202, 214, 205, 125), this.GUIBackGround[3]);
						// Confirms quitting. Time scale and flags are restored before LoadLevel
						// because Time.timeScale and static fields carry over into the main menu
						// scene.
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(247, 294, 40, 40), string.Empty))
						{
							if (this.CommandCentre != null)
							{
								UnityEngine.Object.Destroy(this.CommandCentre);
							}
							HHOGUI.CanTakeDamage = true;
							LANRAVANGeneralCommands.CurrentGameIsLoaded = false;
							HHOGUI.InventoryActive = false;
							UnityEngine.Time.timeScale = 1;
							UnityEngine.Application.LoadLevel("LANRAVAN-MainMenu");
						}
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(332, 294, 40, 40), string.Empty))
						{
							this.QuitMessageOpen = false;
						}
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(202, 329, 205, 125), this.GUIBackGround[5]);
						UnityEngine.GUI.Box(new UnityEngine.Rect(213, 340, 194, 114), this.MenuDesc);
					}
					if (this.SavingMessageOpen == true)
					{
						// The request goes out only while CanSave holds. Clicked stays set
						// otherwise, so if saving becomes allowed while this panel is still open,
						// the request goes out then without another click.
						if (this.CanSave == true)
						{
							if (this.Clicked == true)
							{
								LANRAVANGeneralCommands.CurrentGameIsLoaded = true;
								LANRAVANGeneralCommands.SaveCurrentFile = true;
								this.Clicked = false;
							}
							UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(202, 214, 205, 90), this.GUIBackGround[6]);
						}
						else
						{
							UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(202, 214, 205, 90), this.GUIBackGround[4]);
						}
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(202, 299, 205, 125), this.GUIBackGround[5]);
						UnityEngine.GUI.Box(new UnityEngine.Rect(213, 309, 189, 114), this.SaveMenuDesc);
					}
				}
			}
			else
			{
				// The Inventory button is blocked while the controller's Pathetic flag is set.
				if (!HHOGUI.InventoryActive)
				{
					if (HHOGUI.ShowGUI == true)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 134, 180, 30), this.GUIButton[0]);
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(2, 134, 180, 30), "Inventory"))
						{
							if (!LANRAVANController.Pathetic)
							{
								HHOGUI.InventoryActive = true;
							}
						}
					}
				}
				else
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 134, 360, 360), this.GUIBackGround[0]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(192, 154, 150, 320), this.GUIBackGround[1]);
					if (this.TextureProperty == 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(202, 164, 130, 130), this.Image);
					}
					if (this.TextureProperty == 1)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(232, 164, 70, 130), this.Image);
					}
					// Joins the nine Desc pieces in order, so Desc must hold at least nine
					// entries.
					UnityEngine.GUI.Box(new UnityEngine.Rect(202, 336, 130, 130), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.Desc[0], this.Desc[1]), this.Desc[2]), this.Desc[3]), this.Desc[4]), this.Desc[5]), this.Desc[6]), this.Desc[7]), this.Desc[8]));
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(22, 154, 20, 20), this.GUIButton[2]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(22, 154, 20, 20), string.Empty))
					{
						HHOGUI.InventoryActive = false;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(52, 354, 70, 70), this.GUIButton[1]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(62, 364, 50, 50), this.CollectibleTextures[0]);
					// The label shows the live count. The description copies the count at click
					// time and does not refresh afterwards.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(62, 364, 50, 50), HHOGUI.Candies.ToString()))
					{
						this.TextureProperty = 0;
						this.Image = this.CollectibleTextures[0];
						this.Desc[0] = this.CollectibleDesc[0];
						this.Desc[1] = HHOGUI.Candies.ToString();
						this.Desc[2] = ".";
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(112, 354, 70, 70), this.GUIButton[1]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(122, 364, 50, 50), this.CollectibleTextures[1]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(122, 364, 50, 50), HHOGUI.Arrows.ToString()))
					{
						this.TextureProperty = 0;
						this.Image = this.CollectibleTextures[1];
						this.Desc[0] = this.CollectibleDesc[1];
						this.Desc[1] = HHOGUI.Arrows.ToString();
						this.Desc[2] = ".";
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(67, 429, 100, 50), this.GUIButton[3]);
					// Switches this panel to the pause menu on the next pass.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(67, 429, 100, 50), string.Empty))
					{
						this.MenuActive = true;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(52, 154, 70, 70), this.GUIButton[1]);
					// Slot pictures use the current local indices. Each texture array must cover
					// every index a slot can take, including the 0 to 27 and 0 to 119 ranges of
					// the TexReset shuffle.
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(62, 164, 50, 50), this.HeadTextures[HHOGUI.HeadSlotID]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(52, 154, 70, 70), string.Empty))
					{
						this.TextureProperty = 0;
						this.Image = this.HeadTextures[HHOGUI.HeadSlotID];
						this.Desc[0] = this.HeadDesc[HHOGUI.HeadSlotID];
						// Shows the buff name and the amount currently held in the controller's
						// head array, BuffAmounts1. Arms read BuffAmounts2, body BuffAmounts3 and
						// legs BuffAmounts4.
						this.Desc[1] = Boo.Lang.Runtime.RuntimeServices.op_Addition("\n \n", this.BuffNames[this.CostumeBuffIDs[HHOGUI.HeadSlotID]]);
						this.Desc[2] = LANRAVANController.BuffAmounts1[this.CostumeBuffIDs[HHOGUI.HeadSlotID]].ToString();
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(112, 154, 70, 70), this.GUIButton[1]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(132, 164, 30, 50), this.WeaponTextures[HHOGUI.WeaponSlot1ID]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(112, 154, 70, 70), string.Empty))
					{
						this.TextureProperty = 1;
						this.Image = this.WeaponTextures[HHOGUI.WeaponSlot1ID];
						this.Desc[0] = this.ItemDescription[HHOGUI.WeaponSlot1ID];
						this.Desc[1] = "\n DAMAGE: ";
						this.Desc[2] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponDamageS[HHOGUI.WeaponSlot1ID].ToString(), "         ");
						this.Desc[3] = "\n SPEED: ";
						this.Desc[4] = Boo.Lang.Runtime.RuntimeServices.op_Addition((LANRAVANController.WeaponSpeed1S[HHOGUI.WeaponSlot1ID] + LANRAVANController.WeaponSpeed2S[HHOGUI.WeaponSlot1ID]).ToString(), " seconds");
						this.Desc[5] = "\n RANGE: ";
						this.Desc[6] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponRangeS[HHOGUI.WeaponSlot1ID].ToString(), "         ");
						this.Desc[7] = "\n KNOCKBACK: ";
						this.Desc[8] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponKnockbackS[HHOGUI.WeaponSlot1ID].ToString(), "         ");
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(52, 214, 70, 70), this.GUIButton[1]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(62, 224, 50, 50), this.BodyTextures[HHOGUI.BodySlotID]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(52, 214, 70, 70), string.Empty))
					{
						this.TextureProperty = 0;
						this.Image = this.BodyTextures[HHOGUI.BodySlotID];
						this.Desc[0] = this.BodyDesc[HHOGUI.BodySlotID];
						this.Desc[1] = Boo.Lang.Runtime.RuntimeServices.op_Addition("\n \n", this.BuffNames[this.CostumeBuffIDs[HHOGUI.BodySlotID]]);
						this.Desc[2] = LANRAVANController.BuffAmounts3[this.CostumeBuffIDs[HHOGUI.BodySlotID]].ToString();
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(112, 214, 70, 70), this.GUIButton[1]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(122, 224, 50, 50), this.ArmsTextures[HHOGUI.ArmsSlotID]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(112, 214, 70, 70), string.Empty))
					{
						this.TextureProperty = 0;
						this.Image = this.ArmsTextures[HHOGUI.ArmsSlotID];
						this.Desc[0] = this.ArmsDesc[HHOGUI.ArmsSlotID];
						this.Desc[1] = Boo.Lang.Runtime.RuntimeServices.op_Addition("\n \n", this.BuffNames[this.CostumeBuffIDs[HHOGUI.ArmsSlotID]]);
						this.Desc[2] = LANRAVANController.BuffAmounts2[this.CostumeBuffIDs[HHOGUI.ArmsSlotID]].ToString();
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(52, 274, 70, 70), this.GUIButton[1]);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(62, 284, 50, 50), this.LegsTextures[HHOGUI.LegsSlotID]);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(52, 274, 70, 70), string.Empty))
					{
						this.TextureProperty = 0;
						this.Image = this.LegsTextures[HHOGUI.LegsSlotID];
						this.Desc[0] = this.LegsDesc[HHOGUI.LegsSlotID];
						this.Desc[1] = Boo.Lang.Runtime.RuntimeServices.op_Addition("\n \n", this.BuffNames[this.CostumeBuffIDs[HHOGUI.LegsSlotID]]);
						this.Desc[2] = LANRAVANController.BuffAmounts4[this.CostumeBuffIDs[HHOGUI.LegsSlotID]].ToString();
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(112, 274, 70, 70), this.GUIButton[1]);
					// Slot 2's picture is drawn only while it holds a weapon.
					if (HHOGUI.WeaponSlot2ID > -1)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(132, 284, 30, 50), this.WeaponTextures[HHOGUI.WeaponSlot2ID]);
					}
					// The button is evaluated first, so a click on an empty slot 2 is still taken
					// by the button but changes nothing.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(112, 274, 70, 70), string.Empty) && HHOGUI.WeaponSlot2ID > -1)
					{
						this.TextureProperty = 1;
						this.Image = this.WeaponTextures[HHOGUI.WeaponSlot2ID];
						this.Desc[0] = this.ItemDescription[HHOGUI.WeaponSlot2ID];
						this.Desc[1] = "\n DAMAGE: ";
						this.Desc[2] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponDamageS[HHOGUI.WeaponSlot2ID].ToString(), "         ");
						this.Desc[3] = "\n SPEED: ";
						this.Desc[4] = Boo.Lang.Runtime.RuntimeServices.op_Addition((LANRAVANController.WeaponSpeed1S[HHOGUI.WeaponSlot2ID] + LANRAVANController.WeaponSpeed2S[HHOGUI.WeaponSlot2ID]).ToString(), " seconds");
						this.Desc[5] = "\n RANGE: ";
						this.Desc[6] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponRangeS[HHOGUI.WeaponSlot2ID].ToString(), "         ");
						this.Desc[7] = "\n KNOCKBACK: ";
						this.Desc[8] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponKnockbackS[HHOGUI.WeaponSlot2ID].ToString(), "         ");
					}
				}
			}
			// Seven bar icons at 42-pixel steps. Icon k shows BarTexture[CurrentBar - 2k], or
			// entry 0 when that value is not positive; for example, CurrentBar 5 shows 5, 3 and 1,
			// then 0 for the rest.
			if (HHOGUI.ShowGUI == true)
			{
				if (HHOGUI.CurrentBar - 0 > 0)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 2, 40, 40), this.BarTexture[HHOGUI.CurrentBar - 0]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 2, 40, 40), this.BarTexture[0]);
				}
				if (HHOGUI.CurrentBar - 2 > 0)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(44, 2, 40, 40), this.BarTexture[HHOGUI.CurrentBar - 2]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(44, 2, 40, 40), this.BarTexture[0]);
				}
				if (HHOGUI.CurrentBar - 4 > 0)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(86, 2, 40, 40), this.BarTexture[HHOGUI.CurrentBar - 4]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(86, 2, 40, 40), this.BarTexture[0]);
				}
				if (HHOGUI.CurrentBar - 6 > 0)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(128, 2, 40, 40), this.BarTexture[HHOGUI.CurrentBar - 6]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(128, 2, 40, 40), this.BarTexture[0]);
				}
				if (HHOGUI.CurrentBar - 8 > 0)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 2, 40, 40), this.BarTexture[HHOGUI.CurrentBar - 8]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 2, 40, 40), this.BarTexture[0]);
				}
				if (HHOGUI.CurrentBar - 10 > 0)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(212, 2, 40, 40), this.BarTexture[HHOGUI.CurrentBar - 10]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(212, 2, 40, 40), this.BarTexture[0]);
				}
				if (HHOGUI.CurrentBar - 12 > 0)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(254, 2, 40, 40), this.BarTexture[HHOGUI.CurrentBar - 12]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(254, 2, 40, 40), this.BarTexture[0]);
				}
				// Up to ten heart icons, one per point of MaxHearts, each using
				// HeartTexture[CurrentHearts - 2k]. With CurrentHearts 5 and MaxHearts 3, the
				// icons use 5, 3 and 1.
				if (HHOGUI.MaxHearts > 0)
				{
					if (HHOGUI.CurrentHearts - 0 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 0]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 1)
				{
					if (HHOGUI.CurrentHearts - 2 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(44, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 2]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(44, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 2)
				{
					if (HHOGUI.CurrentHearts - 4 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(86, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 4]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(86, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 3)
				{
					if (HHOGUI.CurrentHearts - 6 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(128, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 6]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(128, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 4)
				{
					if (HHOGUI.CurrentHearts - 8 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 8]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 5)
				{
					if (HHOGUI.CurrentHearts - 10 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(212, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 10]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(212, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 6)
				{
					if (HHOGUI.CurrentHearts - 12 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(254, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 12]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(254, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 7)
				{
					if (HHOGUI.CurrentHearts - 14 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(296, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 14]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(296, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 8)
				{
					if (HHOGUI.CurrentHearts - 16 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(338, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 16]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(338, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				if (HHOGUI.MaxHearts > 9)
				{
					if (HHOGUI.CurrentHearts - 18 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(380, 46, 40, 40), this.HeartTexture[HHOGUI.CurrentHearts - 18]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(380, 46, 40, 40), this.HeartTexture[0]);
					}
				}
				// The mana row works like the heart row, one row lower, gated by MaxMana and
				// indexed by CurrentMana.
				if (HHOGUI.MaxMana > 0)
				{
					if (HHOGUI.CurrentMana - 0 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 0]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(2, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 1)
				{
					if (HHOGUI.CurrentMana - 2 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(44, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 2]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(44, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 2)
				{
					if (HHOGUI.CurrentMana - 4 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(86, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 4]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(86, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 3)
				{
					if (HHOGUI.CurrentMana - 6 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(128, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 6]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(128, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 4)
				{
					if (HHOGUI.CurrentMana - 8 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 8]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 5)
				{
					if (HHOGUI.CurrentMana - 10 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(212, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 10]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(212, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 6)
				{
					if (HHOGUI.CurrentMana - 12 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(254, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 12]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(254, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 7)
				{
					if (HHOGUI.CurrentMana - 14 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(296, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 14]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(296, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 8)
				{
					if (HHOGUI.CurrentMana - 16 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(338, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 16]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(338, 90, 40, 40), this.ManaTexture[0]);
					}
				}
				if (HHOGUI.MaxMana > 9)
				{
					if (HHOGUI.CurrentMana - 18 > 0)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(380, 90, 40, 40), this.ManaTexture[HHOGUI.CurrentMana - 18]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(380, 90, 40, 40), this.ManaTexture[0]);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Clears buff entries 0 to 14 of each array flagged by a costume pickup and lowers its flag,
	/// then waits 0.01 seconds of scaled time and writes the buff of every equipped piece. The
	/// clearing happens inside the caller's StartCoroutine call, before the slot ID changes. The
	/// write-back reads the slot IDs after the wait.
	/// </summary>
	public virtual  System.Collections.IEnumerator CostumePickUp()
	{
		if (this.HeadPiece == true)
		{
			this.HeadPiece = false;
			LANRAVANController.BuffAmounts1[0] = 0;
			LANRAVANController.BuffAmounts1[1] = 0;
			LANRAVANController.BuffAmounts1[2] = 0;
			LANRAVANController.BuffAmounts1[3] = 0;
			LANRAVANController.BuffAmounts1[4] = 0;
			LANRAVANController.BuffAmounts1[5] = 0;
			LANRAVANController.BuffAmounts1[6] = 0;
			LANRAVANController.BuffAmounts1[7] = 0;
			LANRAVANController.BuffAmounts1[8] = 0;
			LANRAVANController.BuffAmounts1[9] = 0;
			LANRAVANController.BuffAmounts1[10] = 0;
			LANRAVANController.BuffAmounts1[11] = 0;
			LANRAVANController.BuffAmounts1[12] = 0;
			LANRAVANController.BuffAmounts1[13] = 0;
			LANRAVANController.BuffAmounts1[14] = 0;
		}
		if (this.ArmPiece == true)
		{
			this.ArmPiece = false;
			LANRAVANController.BuffAmounts2[0] = 0;
			LANRAVANController.BuffAmounts2[1] = 0;
			LANRAVANController.BuffAmounts2[2] = 0;
			LANRAVANController.BuffAmounts2[3] = 0;
			LANRAVANController.BuffAmounts2[4] = 0;
			LANRAVANController.BuffAmounts2[5] = 0;
			LANRAVANController.BuffAmounts2[6] = 0;
			LANRAVANController.BuffAmounts2[7] = 0;
			LANRAVANController.BuffAmounts2[8] = 0;
			LANRAVANController.BuffAmounts2[9] = 0;
			LANRAVANController.BuffAmounts2[10] = 0;
			LANRAVANController.BuffAmounts2[11] = 0;
			LANRAVANController.BuffAmounts2[12] = 0;
			LANRAVANController.BuffAmounts2[13] = 0;
			LANRAVANController.BuffAmounts2[14] = 0;
		}
		if (this.BodyPiece == true)
		{
			this.BodyPiece = false;
			LANRAVANController.BuffAmounts3[0] = 0;
			LANRAVANController.BuffAmounts3[1] = 0;
			LANRAVANController.BuffAmounts3[2] = 0;
			LANRAVANController.BuffAmounts3[3] = 0;
			LANRAVANController.BuffAmounts3[4] = 0;
			LANRAVANController.BuffAmounts3[5] = 0;
			LANRAVANController.BuffAmounts3[6] = 0;
			LANRAVANController.BuffAmounts3[7] = 0;
			LANRAVANController.BuffAmounts3[8] = 0;
			LANRAVANController.BuffAmounts3[9] = 0;
			LANRAVANController.BuffAmounts3[10] = 0;
			LANRAVANController.BuffAmounts3[11] = 0;
			LANRAVANController.BuffAmounts3[12] = 0;
			LANRAVANController.BuffAmounts3[13] = 0;
			LANRAVANController.BuffAmounts3[14] = 0;
		}
		if (this.LegPiece == true)
		{
			this.LegPiece = false;
			LANRAVANController.BuffAmounts4[0] = 0;
			LANRAVANController.BuffAmounts4[1] = 0;
			LANRAVANController.BuffAmounts4[2] = 0;
			LANRAVANController.BuffAmounts4[3] = 0;
			LANRAVANController.BuffAmounts4[4] = 0;
			LANRAVANController.BuffAmounts4[5] = 0;
			LANRAVANController.BuffAmounts4[6] = 0;
			LANRAVANController.BuffAmounts4[7] = 0;
			LANRAVANController.BuffAmounts4[8] = 0;
			LANRAVANController.BuffAmounts4[9] = 0;
			LANRAVANController.BuffAmounts4[10] = 0;
			LANRAVANController.BuffAmounts4[11] = 0;
			LANRAVANController.BuffAmounts4[12] = 0;
			LANRAVANController.BuffAmounts4[13] = 0;
			LANRAVANController.BuffAmounts4[14] = 0;
		}
		yield return new UnityEngine.WaitForSeconds((float)0.01F);
		// Each array gets only its piece's single buff ID. Cleared arrays keep 0 in every other
		// entry, while arrays that were not flagged keep their earlier values alongside this
		// write.
		LANRAVANController.BuffAmounts1[this.CostumeBuffIDs[HHOGUI.HeadSlotID]] = this.CostumeBuffAmounts[HHOGUI.HeadSlotID];
		LANRAVANController.BuffAmounts2[this.CostumeBuffIDs[HHOGUI.ArmsSlotID]] = this.CostumeBuffAmounts[HHOGUI.ArmsSlotID];
		LANRAVANController.BuffAmounts3[this.CostumeBuffIDs[HHOGUI.BodySlotID]] = this.CostumeBuffAmounts[HHOGUI.BodySlotID];
		LANRAVANController.BuffAmounts4[this.CostumeBuffIDs[HHOGUI.LegsSlotID]] = this.CostumeBuffAmounts[HHOGUI.LegsSlotID];
	}
}
