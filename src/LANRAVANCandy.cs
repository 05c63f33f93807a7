/*
 * Candy pickup whose worth is parsed from its own object name. Start reads the value after a short
 * wait, picks a texture by that value, then allows pickup after a further delay. Update adds the
 * value to the candy total when the player comes close.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class LANRAVANCandy : MonoBehaviour
{
	public Texture[] CandyTextures;
	public Transform Player;
	public int CandyValue;
	public GameObject Render;
	private bool GottenCandy = true;
	public AudioClip[] PickUp;
	private bool CanPickUp;

	public virtual IEnumerator Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
		yield return new WaitForSeconds(0.01f);
		CandyValue = UnityScript.Lang.UnityBuiltins.parseInt(gameObject.name);
		GottenCandy = false;
		// Value bands map to overlapping texture ranges; for example, 10 picks index 2 to 5, and
		// values above 26 need at least twelve textures.
		if(CandyValue < 8)
			Render.GetComponent<Renderer>().material.mainTexture = CandyTextures[Random.Range(0,3)];
		if(CandyValue > 7 && CandyValue < 15)
			Render.GetComponent<Renderer>().material.mainTexture = CandyTextures[Random.Range(2,6)];
		if(CandyValue > 14 && CandyValue < 27)
			Render.GetComponent<Renderer>().material.mainTexture = CandyTextures[Random.Range(5,9)];
		if(CandyValue > 26)
			Render.GetComponent<Renderer>().material.mainTexture = CandyTextures[Random.Range(8,12)];
		yield return new WaitForSeconds(0.35f);
		CanPickUp = true;
	}

	public virtual void Update()
	{
		if(Vector3.Distance(transform.position,Player.transform.position) < 0.95f)
			if(!GottenCandy && CanPickUp)
			{
				GottenCandy = true;
				GetComponent<AudioSource>().PlayOneShot(PickUp[Random.Range(0,3)]);
				HHOGUI.Candies += CandyValue;
				// Only the visual is destroyed at once so the pickup sound can finish; GotIt
				// removes the object 0.75 s later, and GottenCandy blocks a second pickup
				// meanwhile.
				Destroy(Render);
				StartCoroutine(GotIt());
			}
	}

	public virtual IEnumerator GotIt()
	{
		yield return new WaitForSeconds(0.75f);
		Destroy(gameObject);
	}

}
