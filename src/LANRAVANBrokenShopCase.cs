/*
 * Offers a limited stock of arrow refills: standing within 1.25 units shows the Q prompt, and each
 * press of q spends one of 3 to 6 charges and adds 10 arrows.
 */
using UnityEngine;
[System.Serializable]
public class LANRAVANBrokenShopCase : MonoBehaviour
{
	public int ArrowAmount;
	public Transform Player;
	public GameObject Q;
	public int RandomNumber;
	public int[] Loot;
	public GameObject[] LootTextures;
	public AudioClip Purchase;

	public virtual void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
		ArrowAmount = Random.Range(3,7);
		RandomNumber = Random.Range(0,Loot.Length);
	}

	public virtual void Update()
	{
		if(Vector3.Distance(transform.position,Player.transform.position) < 1.25f)
			if(ArrowAmount > 0)
			{
				Q.active = true;
				if(Input.GetKeyDown("q"))
				{
					ArrowAmount -= 1;
					GetComponent<AudioSource>().PlayOneShot(Purchase);
					HHOGUI.Arrows += 10;
				}
			}
			else
				Q.active = false;
		else
			Q.active = false;
	}

}
