/*
 * Plays the final ending once another script sets the static EndingMovie flag, with StartMovie
 * allowing a single run. The coroutine raises PaperShredsGotten to at least 3, adds 50 unlockable
 * points and requests a save. For a loaded game it also requests deletion of the current file. It
 * then hides the GUI, shows Rooms 0 to 2 in turn with two clips, and loads the main menu scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LANRAVANEndingMovie : MonoBehaviour
{
	[NonSerialized]
	public static bool EndingMovie;
	private bool StartMovie = true;
	public GameObject BlackScreen;
	public AudioClip[] AudioClips;
	public GameObject[] Rooms;
	public GameObject FadeOut;
	
	public virtual void Start()
	{}
	
	public virtual void Update()
	{
		if (EndingMovie)
		{
			if (StartMovie)
			{
				StartMovie = false;
				StartCoroutine(PlayMovie());
			}
		}
	}
	
	public virtual IEnumerator PlayMovie()
	{
		yield return new WaitForSeconds(0.1f);

		if (LANRAVANGeneralCommands.PaperShredsGotten < 3)
		{
			LANRAVANGeneralCommands.PaperShredsGotten = 3;
		}

		LANRAVANGeneralCommands.UnlockablePoints += 50;
		LANRAVANGeneralCommands.SaveCurrentFunctions = true;

		if (LANRAVANGeneralCommands.CurrentGameIsLoaded)
		{
			LANRAVANGeneralCommands.DeleteCurrentFile = true;
		}
		
		BlackScreen.active = true;
		HHOGUI.ShowGUI = false;
		LANRAVANController.Pathetic = true;
		GetComponent<AudioSource>().PlayOneShot(AudioClips[0]);
		yield return new WaitForSeconds(5.5f);
		Rooms[0].active = true;
		yield return new WaitForSeconds(4);
		Rooms[0].active = false;
		Rooms[1].active = true;
		yield return new WaitForSeconds(4);
		Rooms[1].active = false;
		Rooms[2].active = true;
		// The two waits keep the last room on screen for 6 s before the second clip.
		yield return new WaitForSeconds(2);
		yield return new WaitForSeconds(4);
		GetComponent<AudioSource>().PlayOneShot(AudioClips[1]);
		yield return new WaitForSeconds(4);
		// These are statics that persist across the scene load, so they are restored before the
		// main menu loads.
		LANRAVANController.Pathetic = false;
		HHOGUI.ShowGUI = true;
		Application.LoadLevel("LANRAVAN-MainMenu");
	}
}
