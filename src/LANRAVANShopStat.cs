/*
 * Sells one stat upgrade: restoring two current hearts, or adding one to the heart or mana
 * maximum. Near the stand it shows the price and, on the key at binding index 5, spends Cost
 * candies and marks itself bought. With FinalShop set the "q" key gives the heart or mana upgrade
 * with no charge. Once bought, the stand shows EmptyTexture and its prompt stays hidden.
 */
using UnityEngine;

[System.Serializable]
public class LANRAVANShopStat : MonoBehaviour
{
	public int Cost;
	public bool IsHeart;
	public bool IsCurrentHeart;
	public bool IsMana;
	private Transform Player;
	/// <summary>
	/// Never cleared, so each stand sells once.
	/// </summary>
	private bool Bought;
	public Texture EmptyTexture;
	public GameObject RenderSource;
	public GameObject Text;
	public GameObject NumberObject;
	public Texture[] NumberTexture;
	public AudioClip Audio;
	public bool FinalShop;
	public GameObject FinalShopText;

	public LANRAVANShopStat()
	{
		Cost = 10;
	}

	public virtual void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		if (Bought)
		{
			// Set every frame after purchase, replacing the stand's image with EmptyTexture.
			RenderSource.GetComponent<Renderer>().material.mainTexture = EmptyTexture;
		}
		if (!(Vector3.Distance(transform.position, Player.transform.position) >= 1.25f) && !Bought)
		{
			if (!FinalShop)
			{
				Text.active = true;
				// Price digit is Cost / 5 - 2, so the default 10 gives NumberTexture[0].
				NumberObject.GetComponent<Renderer>().material.mainTexture = NumberTexture[Cost / 5 - 2];
			}
			else
			{
				FinalShopText.active = true;
			}
			if (!FinalShop)
			{
				// Candies + 1 > Cost means at least Cost candies.
				if (HHOGUI.Candies + 1 > Cost)
				{
					if (Input.GetKeyDown(LANRAVANKeyBindings.StaticKeyBindings[5].ToString()))
					{
						if (IsCurrentHeart)
						{
							HHOGUI.CurrentHearts += 2;
							Bought = true;
							HHOGUI.Candies -= Cost;
							GetComponent<AudioSource>().PlayOneShot(Audio);
						}
						if (IsHeart)
						{
							// MaxHearts must be 8 or less to buy; at 9 the key press does nothing
							// and Bought stays false.
							if (HHOGUI.MaxHearts < 9)
							{
								HHOGUI.AddedHeartMax++;
								Bought = true;
								HHOGUI.Candies -= Cost;
								GetComponent<AudioSource>().PlayOneShot(Audio);
							}
						}
						if (IsMana)
						{
							if (HHOGUI.MaxMana < 9)
							{
								HHOGUI.AddedManaMax++;
								Bought = true;
								HHOGUI.Candies -= Cost;
								GetComponent<AudioSource>().PlayOneShot(Audio);
							}
						}
					}
				}
			}
			else
			{
				// The free path handles only the heart and mana options; IsCurrentHeart has no
				// effect here.
				if (Input.GetKeyDown("q"))
				{
					if (IsHeart)
					{
						if (HHOGUI.MaxHearts < 9)
						{
							HHOGUI.AddedHeartMax++;
							Bought = true;
							GetComponent<AudioSource>().PlayOneShot(Audio);
						}
					}
					if (IsMana)
					{
						if (HHOGUI.MaxMana < 9)
						{
							HHOGUI.AddedManaMax++;
							Bought = true;
							GetComponent<AudioSource>().PlayOneShot(Audio);
						}
					}
				}
			}
		}
		else
		{
			Text.active = false;
			if (FinalShop)
			{
				FinalShopText.active = false;
			}
		}
	}
}
