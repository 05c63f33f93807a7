/*
 * A clicked menu button fades the rain audio and, after a 2.5 s fade-out, either quits or loads
 * SceneName. Before loading it sets the difficulty, the endless flag for trials and, when
 * continuing, the loaded-game flags.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class LANRAVANLoad : MonoBehaviour
{
	public bool Quit;
	public bool OpenAScene;
	public string SceneName;
	public bool ContinueGame;
	public int DifficultyLevel;
	public GameObject FadeOut;
	public bool Trials;
	private bool DecreaseVolume;
	public GameObject RainAudioSource;
	public LANRAVANLoad()
	{
		// Scene loading is on by default; if Quit is also set, both branches run one after the
		// other.
		OpenAScene = true;
	}

	public virtual IEnumerator OnMouseDown()
	{
		DecreaseVolume = true;
		if (Quit)
		{
			FadeOut.active = true;
			yield return new WaitForSeconds(2.5f);
			Application.Quit();
		}
		if (OpenAScene)
		{
			if (Trials)
			{
				LANRAVANGeneralCommands.EndlessMode = 1;
			}
			LANRAVANGeneralCommands.GameDifficulty = DifficultyLevel;
			if (ContinueGame)
			{
				LANRAVANGeneralCommands.CurrentGameIsLoaded = true;
				LANRAVANGeneralCommands.CurrentGameIsLoadedReset = true;
			}
			FadeOut.active = true;
			yield return new WaitForSeconds(2.5f);
			Application.LoadLevel(SceneName);
		}
	}

	public virtual void Update()
	{
		if (DecreaseVolume)
		{
			// Once clicked, the volume drops by 0.1 per second on every frame.
			RainAudioSource.GetComponent<AudioSource>().volume = RainAudioSource.GetComponent<AudioSource>().volume - 0.1f * Time.deltaTime;
		}
	}
}
