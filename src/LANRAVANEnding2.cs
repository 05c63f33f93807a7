/*
 * Plays a short ending scene from Start. The first clip plays, then Billy's texture alternates
 * between BillyTextures[1] and [0] over about 11 seconds. Finally EndScreen is activated and this
 * object deactivates itself.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LANRAVANEnding2 : MonoBehaviour
{
	public Texture[] BillyTextures;
	public GameObject Billy;
	public AudioClip[] AudioClips;
	public GameObject EndScreen;

	public virtual IEnumerator Start()
	{
		GetComponent<AudioSource>().PlayOneShot(AudioClips[0]);
		yield return new WaitForSeconds(6);
		Billy.GetComponent<Renderer>().material.mainTexture = BillyTextures[1];
		yield return new WaitForSeconds(2);
		Billy.GetComponent<Renderer>().material.mainTexture = BillyTextures[0];
		yield return new WaitForSeconds(1);
		Billy.GetComponent<Renderer>().material.mainTexture = BillyTextures[1];
		yield return new WaitForSeconds(2);
		EndScreen.active = true;
		gameObject.active = false;
	}
}
