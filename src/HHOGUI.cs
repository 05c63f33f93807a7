[System.Serializable]
public class HHOGUI : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin GuiSkin;
	
	public UnityEngine.Texture[] HeartTexture;
	
	public UnityEngine.Texture[] ManaTexture;
	
	public UnityEngine.Texture[] BarTexture;
	
	[System.NonSerialized]
	public static  bool ShowGUI = true;
	
	[System.NonSerialized]
	public static  int AddedHeartMax = 0;
	
	[System.NonSerialized]
	public static  int AddedManaMax = 0;
	
	[System.NonSerialized]
	public static  int CurrentBar = 6;
	
	[System.NonSerialized]
	public static  int MaxHearts = 3;
	
	[System.NonSerialized]
	public static  int CurrentHearts = 6;
	
	[System.NonSerialized]
	public static  int MaxMana = 3;
	
	[System.NonSerialized]
	public static  int CurrentMana = 6;
	
	[System.NonSerialized]
	public static  int BarAdd = 0;
	
	[System.NonSerialized]
	public static  int WeaponSlot2ID = -1;
	
	[System.NonSerialized]
	public static  int WeaponSlotSelected = 1;
	
	[System.NonSerialized]
	public static  int IDAquired = -1;
	
	public UnityEngine.Texture[] GUIBackGround;
	
	public UnityEngine.Texture[] GUIButton;
	
	public UnityEngine.Texture[] GUIEmptySlotTexture;
	
	[System.NonSerialized]
	public static  bool InventoryActive = false;
	
	public string[] ItemDescription;
	
	public int[] SlotItemIDs;
	
	[System.NonSerialized]
	public static  int HeadSlotID = 0;
	
	public UnityEngine.Texture[] HeadTextures;
	
	[System.NonSerialized]
	public static  int WeaponSlot1ID = 0;
	
	public UnityEngine.Texture[] WeaponTextures;
	
	[System.NonSerialized]
	public static  int BodySlotID = 0;
	
	public UnityEngine.Texture[] BodyTextures;
	
	[System.NonSerialized]
	public static  int ArmsSlotID = 0;
	
	public UnityEngine.Texture[] ArmsTextures;
	
	[System.NonSerialized]
	public static  int LegsSlotID = 0;
	
	public UnityEngine.Texture[] LegsTextures;
	
	public int[] IDProperties;
	
	private  bool Check = false;
	
	[System.NonSerialized]
	public static  int[] CostumeID;
	
	[System.NonSerialized]
	public static  bool CanTakeDamage = true;
	
	[System.NonSerialized]
	public static  bool TakenDamage;
	
	public float InvincTime = 1.75F;
	
	public UnityEngine.GameObject SI;
	
	public UnityEngine.GameObject Loot;
	
	public string[] BuffNames;
	
	private  bool HeadPiece = false;
	
	private  bool ArmPiece = false;
	
	private  bool BodyPiece = false;
	
	private  bool LegPiece = false;
	
	public string[] HeadDesc;
	
	public string[] BodyDesc;
	
	public string[] ArmsDesc;
	
	public string[] LegsDesc;
	
	public string[] Desc;
	
	public int[] CostumeBuffIDs;
	
	public float[] CostumeBuffAmounts;
	
	public UnityEngine.Texture Image;
	
	public int TextureProperty = 0;
	
	[System.NonSerialized]
	public static  int Arrows = 10;
	
	public UnityEngine.Texture[] CollectibleTextures;
	
	public string[] CollectibleDesc;
	
	[System.NonSerialized]
	public static  int Candies = 0;
	
	public UnityEngine.Transform Storage;
	
	public UnityEngine.AudioClip[] HurtAudio;
	
	public UnityEngine.GameObject PauseButton;
	
	public bool MenuActive = false;
	
	private  string MenuDesc;
	
	public string[] MenuDescriptions;
	
	private  string SaveMenuDesc;
	
	private  bool CanSave = false;
	
	private  bool Clicked;
	
	private  UnityEngine.GameObject[] Enemys;
	
	[System.NonSerialized]
	public static  bool UpdateCostume = false;
	
	public bool TexReset;
	
	public UnityEngine.GameObject CommandCentre;
	
	[System.NonSerialized]
	public static  bool DisplayWeaponShopCase = false;
	
	[System.NonSerialized]
	public static  bool DisplayClothesShopCase = false;
	
	[System.NonSerialized]
	public static  int ShopCaseIDValue = 0;
	
	private  bool QuitMessageOpen = false;
	
	private  bool SavingMessageOpen = false;
	
	public virtual  void OnEnable()
	{
		HHOGUI.CanTakeDamage = true;
		HHOGUI.TakenDamage = false;
		return;
	}
	
	public virtual  System.Collections.IEnumerator Reseterer()
	{
		yield return new UnityEngine.WaitForSeconds(1.25F);
		this.TexReset = true;
	}
	
	public HHOGUI()
	{
		this.InvincTime = 1.75F;
		return;
	}
	
	public virtual  void Update()
	{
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
			this.Desc[4] = Boo.Lang.Runtime.RuntimeServices.op_Addition((LANRAVANController.WeaponSpeed1S[HHOGUI.ShopCaseIDValue - 116] + LANRAVANController.WeaponSpeed2S[HHOGUI.ShopCaseIDValue - 116]).ToString(), " seconds");
			this.Desc[5] = "\n RANGE: ";
			this.Desc[6] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponRangeS[HHOGUI.ShopCaseIDValue - 116].ToString(), "         ");
			this.Desc[7] = "\n KNOCKBACK: ";
			this.Desc[8] = Boo.Lang.Runtime.RuntimeServices.op_Addition(LANRAVANController.WeaponKnockbackS[HHOGUI.ShopCaseIDValue - 116].ToString(), "         ");
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("v"))
		{
			HHOGUI.ShowGUI = false;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("y"))
		{
			HHOGUI.IDAquired = (int)213;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("u"))
		{
			HHOGUI.CurrentHearts += (int)5;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("i"))
		{
			HHOGUI.CurrentMana += (int)2;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("o"))
		{
			HHOGUI.AddedHeartMax++;
			HHOGUI.MaxHearts += (int)2;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("p"))
		{
			HHOGUI.AddedManaMax++;
			HHOGUI.MaxMana += (int)2;
		}
		if (UnityEngine.Input.GetKeyDown("c") && UnityEngine.Input.GetKeyDown("h"))
		{
			HHOGUI.IDAquired = (int)UnityEngine.Random.Range((int)0, (int)227);
		}
		if (this.TexReset == true)
		{
			HHOGUI.WeaponSlot1ID = (int)UnityEngine.Random.Range((int)0, (int)120);
			HHOGUI.HeadSlotID = (int)UnityEngine.Random.Range((int)0, (int)28);
			HHOGUI.BodySlotID = (int)UnityEngine.Random.Range((int)0, (int)28);
			HHOGUI.ArmsSlotID = (int)UnityEngine.Random.Range((int)0, (int)28);
			HHOGUI.LegsSlotID = (int)UnityEngine.Random.Range((int)0, (int)28);
			this.TexReset = false;
			this.StartCoroutine(this.Reseterer());
		}
		this.Enemys = (UnityEngine.GameObject[])UnityEngine.GameObject.FindGameObjectsWithTag("Enemy");
		if (LANRAVANDoorCommand.InHallway == true && this.Enemys.Length == 0 && (LANRAVANDoorCommand.StagesGoneThrough != (int)10 || LANRAVANGeneralCommands.BasementsUnlocked == (int)1) && LANRAVANGeneralCommands.EndlessMode == (int)0)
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
		if (this.CanSave == true)
		{
			this.SaveMenuDesc = this.MenuDescriptions[3];
		}
		else
		{
			if (LANRAVANGeneralCommands.EndlessMode == (int)1)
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
					if (LANRAVANDoorCommand.StagesGoneThrough == (int)10 && LANRAVANGeneralCommands.BasementsUnlocked == (int)0)
					{
						this.SaveMenuDesc = this.MenuDescriptions[6];
					}
				}
			}
		}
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
			if (LANRAVANDoorCommand.StagesGoneThrough == (int)0)
			{
				this.MenuDesc = this.MenuDescriptions[0];
			}
			else
			{
				this.MenuDesc = this.MenuDescriptions[1];
			}
		}
		if (HHOGUI.InventoryActive == true)
		{
			this.PauseButton.active = true;
			UnityEngine.Time.timeScale = (float)0;
		}
		else
		{
			this.PauseButton.active = false;
			UnityEngine.Time.timeScale = (float)1;
		}
		HHOGUI.MaxHearts = (int)(LANRAVANController.TotalBuffs[1] + HHOGUI.AddedHeartMax + 3);
		HHOGUI.MaxMana = (int)(LANRAVANController.TotalBuffs[11] + HHOGUI.AddedManaMax + 3);
		if (HHOGUI.CurrentBar / 2 > 7)
		{
			HHOGUI.CurrentBar = (int)14;
		}
		if (HHOGUI.BarAdd > 4)
		{
			HHOGUI.BarAdd = (int)0;
			if (HHOGUI.CurrentBar / 2 < 7)
			{
				HHOGUI.CurrentBar++;
			}
		}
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
		if (HHOGUI.TakenDamage == true)
		{
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.HurtAudio[UnityEngine.Random.Range((int)((int)3 * LANRAVANController.StaticCostumeIDs[(int)0]), (int)((int)3 * (int)LANRAVANController.StaticCostumeIDs[(int)0] + (int)3))]);
			HHOGUI.CanTakeDamage = false;
			HHOGUI.TakenDamage = false;
			this.StartCoroutine(this.DamageReset());
		}
		if (HHOGUI.IDAquired > -1)
		{
			this.Storage = (UnityEngine.Transform)UnityEngine.GameObject.FindWithTag("Storage").transform;
			if (this.IDProperties[HHOGUI.IDAquired] == (int)0)
			{
				this.HeadPiece = true;
				this.StartCoroutine(this.CostumePickUp());
				this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
				this.SI.name = ((int)HHOGUI.HeadSlotID).ToString();
				HHOGUI.HeadSlotID = (int)HHOGUI.IDAquired;
				this.SI.transform.parent = this.Storage.transform;
			}
			if (this.IDProperties[HHOGUI.IDAquired] == (int)1)
			{
				this.BodyPiece = true;
				this.StartCoroutine(this.CostumePickUp());
				this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
				this.SI.name = ((int)(HHOGUI.BodySlotID + (int)29)).ToString();
				HHOGUI.BodySlotID = (int)(HHOGUI.IDAquired - (int)29);
				this.SI.transform.parent = this.Storage.transform;
			}
			if (this.IDProperties[HHOGUI.IDAquired] == (int)2)
			{
				this.ArmPiece = true;
				this.StartCoroutine(this.CostumePickUp());
				this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
				this.SI.name = ((int)(HHOGUI.ArmsSlotID + (int)58)).ToString();
				HHOGUI.ArmsSlotID = (int)(HHOGUI.IDAquired - (int)58);
				this.SI.transform.parent = this.Storage.transform;
			}
			if (this.IDProperties[HHOGUI.IDAquired] == (int)3)
			{
				this.LegPiece = true;
				this.StartCoroutine(this.CostumePickUp());
				this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
				this.SI.name = ((int)(HHOGUI.LegsSlotID + (int)87)).ToString();
				HHOGUI.LegsSlotID = (int)(HHOGUI.IDAquired - (int)87);
				this.SI.transform.parent = this.Storage.transform;
			}
			if (this.IDProperties[HHOGUI.IDAquired] == (int)4)
			{
				if (HHOGUI.WeaponSlot2ID < 0)
				{
					HHOGUI.WeaponSlot2ID = (int)(HHOGUI.IDAquired - (int)116);
					HHOGUI.WeaponSlotSelected = (int)2;
				}
				else
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((int)HHOGUI.WeaponSlotSelected, (int)1))
					{
						this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
						this.SI.name = ((int)(HHOGUI.WeaponSlot1ID + (int)116)).ToString();
						HHOGUI.WeaponSlot1ID = (int)(HHOGUI.IDAquired - (int)116);
						this.SI.transform.parent = this.Storage.transform;
					}
					else
					{
						this.SI = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Loot, this.transform.position, this.transform.rotation);
						this.SI.name = ((int)(HHOGUI.WeaponSlot2ID + (int)116)).ToString();
						HHOGUI.WeaponSlot2ID = (int)(HHOGUI.IDAquired - (int)116);
						this.SI.transform.parent = this.Storage.transform;
					}
				}
			}
			HHOGUI.IDAquired = (int)-1;
		}
		if (UnityEngine.Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[6].ToString()))
		{
			if (!LANRAVANController.Busy)
			{
				if (HHOGUI.WeaponSlot2ID != -1)
				{
					if (HHOGUI.WeaponSlotSelected == (int)1)
					{
						HHOGUI.WeaponSlotSelected = (int)2;
					}
					else
					{
						HHOGUI.WeaponSlotSelected = (int)1;
					}
				}
			}
		}
		if (this.Check == true)
		{
			if (HHOGUI.WeaponSlotSelected == (int)1)
			{
				LANRAVANController.CurrentWeaponEquipped = (int)HHOGUI.WeaponSlot1ID;
			}
			else
			{
				LANRAVANController.CurrentWeaponEquipped = (int)HHOGUI.WeaponSlot2ID;
			}
			LANRAVANController.StaticCostumeIDs[(int)0] = HHOGUI.HeadSlotID;
			LANRAVANController.StaticCostumeIDs[(int)2] = HHOGUI.BodySlotID;
			LANRAVANController.StaticCostumeIDs[(int)1] = HHOGUI.ArmsSlotID;
			LANRAVANController.StaticCostumeIDs[(int)3] = HHOGUI.LegsSlotID;
		}
		if (HHOGUI.CurrentHearts > HHOGUI.MaxHearts * (int)2)
		{
			HHOGUI.CurrentHearts = (int)(HHOGUI.MaxHearts * (int)2);
		}
		if (HHOGUI.CurrentMana > HHOGUI.MaxMana * (int)2)
		{
			HHOGUI.CurrentMana = (int)(HHOGUI.MaxMana * (int)2);
		}
		return;
	}
	
	public virtual  System.Collections.IEnumerator Start()
	{
		if (!LANRAVANGeneralCommands.CurrentGameIsLoaded)
		{
			if (LANRAVANGeneralCommands.StrikePackageUnlocked == (int)0)
			{
				HHOGUI.BodySlotID = (int)0;
				HHOGUI.ArmsSlotID = (int)0;
				HHOGUI.HeadSlotID = (int)0;
				HHOGUI.LegsSlotID = (int)0;
				HHOGUI.Candies = (int)0;
				HHOGUI.WeaponSlotSelected = (int)1;
				HHOGUI.WeaponSlot1ID = (int)0;
				HHOGUI.WeaponSlot2ID = (int)-1;
				if (LANRAVANGeneralCommands.EndlessMode != (int)1)
				{
					HHOGUI.CurrentHearts = (int)12;
					HHOGUI.AddedHeartMax = (int)0;
					HHOGUI.AddedManaMax = (int)0;
				}
				HHOGUI.Arrows = (int)30;
				HHOGUI.CurrentBar = (int)6;
			}
		}
		if (LANRAVANGeneralCommands.EndlessMode == (int)0)
		{
			HHOGUI.CurrentHearts = (int)15;
		}
		yield return new UnityEngine.WaitForSeconds((float)0.1F);
		this.Check = true;
		yield return new UnityEngine.WaitForSeconds((float)25);
	}
	
	public virtual  System.Collections.IEnumerator DamageReset()
	{
		yield return new UnityEngine.WaitForSeconds(this.InvincTime);
		HHOGUI.CanTakeDamage = true;
	}
	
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
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)134, (float)190, (float)360), this.GUIBackGround[(int)2]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)154, (float)150, (float)50), this.GUIButton[(int)4]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)234, (float)150, (float)70), this.GUIButton[(int)5]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)234, (float)150, (float)70), string.Empty))
					{
						this.QuitMessageOpen = true;
						this.SavingMessageOpen = false;
					}
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)314, (float)150, (float)70), this.GUIButton[(int)6]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)314, (float)150, (float)70), string.Empty))
					{
						this.Clicked = true;
						this.QuitMessageOpen = false;
						this.SavingMessageOpen = true;
					}
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)394, (float)150, (float)70), this.GUIButton[(int)7]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)394, (float)150, (float)70), string.Empty))
					{
						this.MenuActive = false;
						this.QuitMessageOpen = false;
						this.SavingMessageOpen = false;
					}
					if (this.QuitMessageOpen == true)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)202, (float)214, (float)205, (float)125), this.GUIBackGround[(int)3]);
						if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)247, (float)294, (float)40, (float)40), string.Empty))
						{
							if (this.CommandCentre != null)
							{
								UnityEngine.Object.Destroy(this.CommandCentre);
							}
							HHOGUI.CanTakeDamage = true;
							LANRAVANGeneralCommands.CurrentGameIsLoaded = false;
							HHOGUI.InventoryActive = false;
							UnityEngine.Time.timeScale = (float)1;
							UnityEngine.Application.LoadLevel("LANRAVAN-MainMenu");
						}
						if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)332, (float)294, (float)40, (float)40), string.Empty))
						{
							this.QuitMessageOpen = false;
						}
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)202, (float)329, (float)205, (float)125), this.GUIBackGround[(int)5]);
						UnityEngine.GUI.Box((UnityEngine.Rect)new UnityEngine.Rect((float)213, (float)340, (float)194, (float)114), this.MenuDesc);
					}
					if (this.SavingMessageOpen == true)
					{
						if (this.CanSave == true)
						{
							if (this.Clicked == true)
							{
								LANRAVANGeneralCommands.CurrentGameIsLoaded = true;
								LANRAVANGeneralCommands.SaveCurrentFile = true;
								this.Clicked = false;
							}
							UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)202, (float)214, (float)205, (float)90), this.GUIBackGround[(int)6]);
						}
						else
						{
							UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)202, (float)214, (float)205, (float)90), this.GUIBackGround[(int)4]);
						}
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)202, (float)299, (float)205, (float)125), this.GUIBackGround[(int)5]);
						UnityEngine.GUI.Box((UnityEngine.Rect)new UnityEngine.Rect((float)213, (float)309, (float)189, (float)114), this.SaveMenuDesc);
					}
				}
			}
			else
			{
				if (!HHOGUI.InventoryActive)
				{
					if (HHOGUI.ShowGUI == true)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)134, (float)180, (float)30), this.GUIButton[(int)0]);
						if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)134, (float)180, (float)30), "Inventory"))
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
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)134, (float)360, (float)360), this.GUIBackGround[(int)0]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)192, (float)154, (float)150, (float)320), this.GUIBackGround[(int)1]);
					if (this.TextureProperty == (int)0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)202, (float)164, (float)130, (float)130), this.Image);
					}
					if (this.TextureProperty == (int)1)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)232, (float)164, (float)70, (float)130), this.Image);
					}
					UnityEngine.GUI.Box((UnityEngine.Rect)new UnityEngine.Rect((float)202, (float)336, (float)130, (float)130), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.Desc[0], this.Desc[1]), this.Desc[2]), this.Desc[3]), this.Desc[4]), this.Desc[5]), this.Desc[6]), this.Desc[7]), this.Desc[8]));
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)154, (float)20, (float)20), this.GUIButton[(int)2]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)22, (float)154, (float)20, (float)20), string.Empty))
					{
						HHOGUI.InventoryActive = false;
					}
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)52, (float)354, (float)70, (float)70), this.GUIButton[(int)1]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)62, (float)364, (float)50, (float)50), this.CollectibleTextures[(int)0]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)62, (float)364, (float)50, (float)50), HHOGUI.Candies.ToString()))
					{
						this.TextureProperty = (int)0;
						this.Image = this.CollectibleTextures[(int)0];
						this.Desc[0] = this.CollectibleDesc[(int)0];
						this.Desc[1] = HHOGUI.Candies.ToString();
						this.Desc[2] = ".";
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)112, (float)354, (float)70, (float)70), this.GUIButton[(int)1]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)122, (float)364, (float)50, (float)50), this.CollectibleTextures[(int)1]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)122, (float)364, (float)50, (float)50), HHOGUI.Arrows.ToString()))
					{
						this.TextureProperty = (int)0;
						this.Image = this.CollectibleTextures[(int)1];
						this.Desc[0] = this.CollectibleDesc[(int)1];
						this.Desc[1] = HHOGUI.Arrows.ToString();
						this.Desc[2] = ".";
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)67, (float)429, (float)100, (float)50), this.GUIButton[(int)3]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)67, (float)429, (float)100, (float)50), string.Empty))
					{
						this.MenuActive = true;
					}
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)52, (float)154, (float)70, (float)70), this.GUIButton[(int)1]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)62, (float)164, (float)50, (float)50), this.HeadTextures[HHOGUI.HeadSlotID]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)52, (float)154, (float)70, (float)70), string.Empty))
					{
						this.TextureProperty = (int)0;
						this.Image = this.HeadTextures[HHOGUI.HeadSlotID];
						this.Desc[0] = this.HeadDesc[HHOGUI.HeadSlotID];
						this.Desc[1] = Boo.Lang.Runtime.RuntimeServices.op_Addition("\n \n", this.BuffNames[this.CostumeBuffIDs[HHOGUI.HeadSlotID]]);
						this.Desc[2] = LANRAVANController.BuffAmounts1[this.CostumeBuffIDs[HHOGUI.HeadSlotID]].ToString();
						this.Desc[3] = string.Empty;
						this.Desc[4] = string.Empty;
						this.Desc[5] = string.Empty;
						this.Desc[6] = string.Empty;
						this.Desc[7] = string.Empty;
						this.Desc[8] = string.Empty;
					}
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)112, (float)154, (float)70, (float)70), this.GUIButton[(int)1]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)132, (float)164, (float)30, (float)50), this.WeaponTextures[HHOGUI.WeaponSlot1ID]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)112, (float)154, (float)70, (float)70), string.Empty))
					{
						this.TextureProperty = (int)1;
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
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)52, (float)214, (float)70, (float)70), this.GUIButton[(int)1]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)62, (float)224, (float)50, (float)50), this.BodyTextures[HHOGUI.BodySlotID]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)52, (float)214, (float)70, (float)70), string.Empty))
					{
						this.TextureProperty = (int)0;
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
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)112, (float)214, (float)70, (float)70), this.GUIButton[(int)1]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)122, (float)224, (float)50, (float)50), this.ArmsTextures[HHOGUI.ArmsSlotID]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)112, (float)214, (float)70, (float)70), string.Empty))
					{
						this.TextureProperty = (int)0;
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
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)52, (float)274, (float)70, (float)70), this.GUIButton[(int)1]);
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)62, (float)284, (float)50, (float)50), this.LegsTextures[HHOGUI.LegsSlotID]);
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)52, (float)274, (float)70, (float)70), string.Empty))
					{
						this.TextureProperty = (int)0;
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
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)112, (float)274, (float)70, (float)70), this.GUIButton[(int)1]);
					if (HHOGUI.WeaponSlot2ID > -1)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)132, (float)284, (float)30, (float)50), this.WeaponTextures[HHOGUI.WeaponSlot2ID]);
					}
					if (UnityEngine.GUI.Button((UnityEngine.Rect)new UnityEngine.Rect((float)112, (float)274, (float)70, (float)70), string.Empty) && HHOGUI.WeaponSlot2ID > -1)
					{
						this.TextureProperty = (int)1;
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
			if (HHOGUI.ShowGUI == true)
			{
				if (HHOGUI.CurrentBar - 0 > 0)
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)2, (float)40, (float)40), this.BarTexture[(int)(HHOGUI.CurrentBar - 0)]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)2, (float)40, (float)40), this.BarTexture[(int)0]);
				}
				if (HHOGUI.CurrentBar - 2 > 0)
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)44, (float)2, (float)40, (float)40), this.BarTexture[(int)(HHOGUI.CurrentBar - 2)]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)44, (float)2, (float)40, (float)40), this.BarTexture[(int)0]);
				}
				if (HHOGUI.CurrentBar - 4 > 0)
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)86, (float)2, (float)40, (float)40), this.BarTexture[(int)(HHOGUI.CurrentBar - 4)]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)86, (float)2, (float)40, (float)40), this.BarTexture[(int)0]);
				}
				if (HHOGUI.CurrentBar - 6 > 0)
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)128, (float)2, (float)40, (float)40), this.BarTexture[(int)(HHOGUI.CurrentBar - 6)]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)128, (float)2, (float)40, (float)40), this.BarTexture[(int)0]);
				}
				if (HHOGUI.CurrentBar - 8 > 0)
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)170, (float)2, (float)40, (float)40), this.BarTexture[(int)(HHOGUI.CurrentBar - 8)]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)170, (float)2, (float)40, (float)40), this.BarTexture[(int)0]);
				}
				if (HHOGUI.CurrentBar - 10 > 0)
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)212, (float)2, (float)40, (float)40), this.BarTexture[(int)(HHOGUI.CurrentBar - 10)]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)212, (float)2, (float)40, (float)40), this.BarTexture[(int)0]);
				}
				if (HHOGUI.CurrentBar - 12 > 0)
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)254, (float)2, (float)40, (float)40), this.BarTexture[(int)(HHOGUI.CurrentBar - 12)]);
				}
				else
				{
					UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)254, (float)2, (float)40, (float)40), this.BarTexture[(int)0]);
				}
				if (HHOGUI.MaxHearts > 0)
				{
					if (HHOGUI.CurrentHearts - 0 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 0)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 1)
				{
					if (HHOGUI.CurrentHearts - 2 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)44, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 2)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)44, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 2)
				{
					if (HHOGUI.CurrentHearts - 4 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)86, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 4)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)86, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 3)
				{
					if (HHOGUI.CurrentHearts - 6 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)128, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 6)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)128, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 4)
				{
					if (HHOGUI.CurrentHearts - 8 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)170, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 8)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)170, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 5)
				{
					if (HHOGUI.CurrentHearts - 10 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)212, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 10)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)212, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 6)
				{
					if (HHOGUI.CurrentHearts - 12 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)254, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 12)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)254, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 7)
				{
					if (HHOGUI.CurrentHearts - 14 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)296, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 14)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)296, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 8)
				{
					if (HHOGUI.CurrentHearts - 16 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)338, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 16)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)338, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxHearts > 9)
				{
					if (HHOGUI.CurrentHearts - 18 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)380, (float)46, (float)40, (float)40), this.HeartTexture[(int)(HHOGUI.CurrentHearts - 18)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)380, (float)46, (float)40, (float)40), this.HeartTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 0)
				{
					if (HHOGUI.CurrentMana - 0 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 0)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)2, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 1)
				{
					if (HHOGUI.CurrentMana - 2 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)44, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 2)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)44, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 2)
				{
					if (HHOGUI.CurrentMana - 4 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)86, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 4)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)86, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 3)
				{
					if (HHOGUI.CurrentMana - 6 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)128, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 6)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)128, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 4)
				{
					if (HHOGUI.CurrentMana - 8 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)170, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 8)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)170, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 5)
				{
					if (HHOGUI.CurrentMana - 10 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)212, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 10)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)212, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 6)
				{
					if (HHOGUI.CurrentMana - 12 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)254, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 12)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)254, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 7)
				{
					if (HHOGUI.CurrentMana - 14 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)296, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 14)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)296, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 8)
				{
					if (HHOGUI.CurrentMana - 16 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)338, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 16)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)338, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
				if (HHOGUI.MaxMana > 9)
				{
					if (HHOGUI.CurrentMana - 18 > 0)
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)380, (float)90, (float)40, (float)40), this.ManaTexture[(int)(HHOGUI.CurrentMana - 18)]);
					}
					else
					{
						UnityEngine.GUI.DrawTexture((UnityEngine.Rect)new UnityEngine.Rect((float)380, (float)90, (float)40, (float)40), this.ManaTexture[(int)0]);
					}
				}
			}
		}
		return;
	}
	
	public virtual  System.Collections.IEnumerator CostumePickUp()
	{
		if (this.HeadPiece == true)
		{
			this.HeadPiece = false;
			LANRAVANController.BuffAmounts1[(int)0] = 0;
			LANRAVANController.BuffAmounts1[(int)1] = 0;
			LANRAVANController.BuffAmounts1[(int)2] = 0;
			LANRAVANController.BuffAmounts1[(int)3] = 0;
			LANRAVANController.BuffAmounts1[(int)4] = 0;
			LANRAVANController.BuffAmounts1[(int)5] = 0;
			LANRAVANController.BuffAmounts1[(int)6] = 0;
			LANRAVANController.BuffAmounts1[(int)7] = 0;
			LANRAVANController.BuffAmounts1[(int)8] = 0;
			LANRAVANController.BuffAmounts1[(int)9] = 0;
			LANRAVANController.BuffAmounts1[(int)10] = 0;
			LANRAVANController.BuffAmounts1[(int)11] = 0;
			LANRAVANController.BuffAmounts1[(int)12] = 0;
			LANRAVANController.BuffAmounts1[(int)13] = 0;
			LANRAVANController.BuffAmounts1[(int)14] = 0;
		}
		if (this.ArmPiece == true)
		{
			this.ArmPiece = false;
			LANRAVANController.BuffAmounts2[(int)0] = 0;
			LANRAVANController.BuffAmounts2[(int)1] = 0;
			LANRAVANController.BuffAmounts2[(int)2] = 0;
			LANRAVANController.BuffAmounts2[(int)3] = 0;
			LANRAVANController.BuffAmounts2[(int)4] = 0;
			LANRAVANController.BuffAmounts2[(int)5] = 0;
			LANRAVANController.BuffAmounts2[(int)6] = 0;
			LANRAVANController.BuffAmounts2[(int)7] = 0;
			LANRAVANController.BuffAmounts2[(int)8] = 0;
			LANRAVANController.BuffAmounts2[(int)9] = 0;
			LANRAVANController.BuffAmounts2[(int)10] = 0;
			LANRAVANController.BuffAmounts2[(int)11] = 0;
			LANRAVANController.BuffAmounts2[(int)12] = 0;
			LANRAVANController.BuffAmounts2[(int)13] = 0;
			LANRAVANController.BuffAmounts2[(int)14] = 0;
		}
		if (this.BodyPiece == true)
		{
			this.BodyPiece = false;
			LANRAVANController.BuffAmounts3[(int)0] = 0;
			LANRAVANController.BuffAmounts3[(int)1] = 0;
			LANRAVANController.BuffAmounts3[(int)2] = 0;
			LANRAVANController.BuffAmounts3[(int)3] = 0;
			LANRAVANController.BuffAmounts3[(int)4] = 0;
			LANRAVANController.BuffAmounts3[(int)5] = 0;
			LANRAVANController.BuffAmounts3[(int)6] = 0;
			LANRAVANController.BuffAmounts3[(int)7] = 0;
			LANRAVANController.BuffAmounts3[(int)8] = 0;
			LANRAVANController.BuffAmounts3[(int)9] = 0;
			LANRAVANController.BuffAmounts3[(int)10] = 0;
			LANRAVANController.BuffAmounts3[(int)11] = 0;
			LANRAVANController.BuffAmounts3[(int)12] = 0;
			LANRAVANController.BuffAmounts3[(int)13] = 0;
			LANRAVANController.BuffAmounts3[(int)14] = 0;
		}
		if (this.LegPiece == true)
		{
			this.LegPiece = false;
			LANRAVANController.BuffAmounts4[(int)0] = 0;
			LANRAVANController.BuffAmounts4[(int)1] = 0;
			LANRAVANController.BuffAmounts4[(int)2] = 0;
			LANRAVANController.BuffAmounts4[(int)3] = 0;
			LANRAVANController.BuffAmounts4[(int)4] = 0;
			LANRAVANController.BuffAmounts4[(int)5] = 0;
			LANRAVANController.BuffAmounts4[(int)6] = 0;
			LANRAVANController.BuffAmounts4[(int)7] = 0;
			LANRAVANController.BuffAmounts4[(int)8] = 0;
			LANRAVANController.BuffAmounts4[(int)9] = 0;
			LANRAVANController.BuffAmounts4[(int)10] = 0;
			LANRAVANController.BuffAmounts4[(int)11] = 0;
			LANRAVANController.BuffAmounts4[(int)12] = 0;
			LANRAVANController.BuffAmounts4[(int)13] = 0;
			LANRAVANController.BuffAmounts4[(int)14] = 0;
		}
		yield return new UnityEngine.WaitForSeconds((float)0.01F);
		LANRAVANController.BuffAmounts1[this.CostumeBuffIDs[HHOGUI.HeadSlotID]] = this.CostumeBuffAmounts[HHOGUI.HeadSlotID];
		LANRAVANController.BuffAmounts2[this.CostumeBuffIDs[HHOGUI.ArmsSlotID]] = this.CostumeBuffAmounts[HHOGUI.ArmsSlotID];
		LANRAVANController.BuffAmounts3[this.CostumeBuffIDs[HHOGUI.BodySlotID]] = this.CostumeBuffAmounts[HHOGUI.BodySlotID];
		LANRAVANController.BuffAmounts4[this.CostumeBuffIDs[HHOGUI.LegsSlotID]] = this.CostumeBuffAmounts[HHOGUI.LegsSlotID];
	}
	
	public virtual  void Main()
	{
		return;
	}
}
