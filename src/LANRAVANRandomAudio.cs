/*
 * Plays one clip picked at random from Audio through the object's AudioSource when the object
 * starts.
 */
using System;
using UnityEngine;

[Serializable]
public class LANRAVANRandomAudio : MonoBehaviour
{
	public AudioClip[] Audio;

	public virtual void Start()
	{
		GetComponent<AudioSource>().PlayOneShot(Audio[UnityEngine.Random.Range(0, Audio.Length)]);
	}
}
