/*
 * Loads ten character key bindings from PlayerPrefs at start, lets the player rebind one slot by
 * typing a character, and saves all ten back. Start fills KeyBindings from the keys KEYB1 to
 * KEYB10, falling back to KeyBindingsFine, then publishes the array through StaticKeyBindings so
 * other scripts can read a key such as slot 5. With MainMenu set, Start also writes each binding
 * into the matching TextMesh. While the static KeyToChange holds a slot index, Update waits for
 * typed input, stores the first character, clears KeyToChange and calls SaveKeyBinding.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class LANRAVANKeyBindings : MonoBehaviour
{
	/// <summary>
	/// Index of the slot waiting for a new key; -1 means none. Because it is static, every instance
	/// shares it.
	/// </summary>
	[NonSerialized]
	public static int KeyToChange = -1;
	public char LetterTyped;
	public char[] KeyBindings;
	public char[] KeyBindingsFine;
	[NonSerialized]
	public static char[] StaticKeyBindings;
	public GameObject[] Texts;
	public bool MainMenu;
	public virtual void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 is read as "never saved" and the
		// value from KeyBindingsFine is used instead; a character with code 0 therefore cannot be
		// kept as a binding.
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB1") != 0)
		{
			KeyBindings[0] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB1");
		}
		else
		{
			KeyBindings[0] = KeyBindingsFine[0];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB2") != 0)
		{
			KeyBindings[1] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB2");
		}
		else
		{
			KeyBindings[1] = KeyBindingsFine[1];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB3") != 0)
		{
			KeyBindings[2] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB3");
		}
		else
		{
			KeyBindings[2] = KeyBindingsFine[2];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB4") != 0)
		{
			KeyBindings[3] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB4");
		}
		else
		{
			KeyBindings[3] = KeyBindingsFine[3];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB5") != 0)
		{
			KeyBindings[4] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB5");
		}
		else
		{
			KeyBindings[4] = KeyBindingsFine[4];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB6") != 0)
		{
			KeyBindings[5] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB6");
		}
		else
		{
			KeyBindings[5] = KeyBindingsFine[5];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB7") != 0)
		{
			KeyBindings[6] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB7");
		}
		else
		{
			KeyBindings[6] = KeyBindingsFine[6];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB8") != 0)
		{
			KeyBindings[7] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB8");
		}
		else
		{
			KeyBindings[7] = KeyBindingsFine[7];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB9") != 0)
		{
			KeyBindings[8] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB9");
		}
		else
		{
			KeyBindings[8] = KeyBindingsFine[8];
		}
		if (PlayerPrefs.GetInt("LANRAVAN.KEYB10") != 0)
		{
			KeyBindings[9] = (char)PlayerPrefs.GetInt("LANRAVAN.KEYB10");
		}
		else
		{
			KeyBindings[9] = KeyBindingsFine[9];
		}
		StaticKeyBindings = KeyBindings;
		// When MainMenu is set, Texts needs at least ten entries, each with a TextMesh component.
		if (MainMenu)
		{
			((TextMesh)Texts[0].GetComponent(typeof(TextMesh))).text = KeyBindings[0].ToString();
			((TextMesh)Texts[1].GetComponent(typeof(TextMesh))).text = KeyBindings[1].ToString();
			((TextMesh)Texts[2].GetComponent(typeof(TextMesh))).text = KeyBindings[2].ToString();
			((TextMesh)Texts[3].GetComponent(typeof(TextMesh))).text = KeyBindings[3].ToString();
			((TextMesh)Texts[4].GetComponent(typeof(TextMesh))).text = KeyBindings[4].ToString();
			((TextMesh)Texts[5].GetComponent(typeof(TextMesh))).text = KeyBindings[5].ToString();
			((TextMesh)Texts[6].GetComponent(typeof(TextMesh))).text = KeyBindings[6].ToString();
			((TextMesh)Texts[7].GetComponent(typeof(TextMesh))).text = KeyBindings[7].ToString();
			((TextMesh)Texts[8].GetComponent(typeof(TextMesh))).text = KeyBindings[8].ToString();
			((TextMesh)Texts[9].GetComponent(typeof(TextMesh))).text = KeyBindings[9].ToString();
		}
	}

	public virtual void Update()
	{
		// While a slot waits, KeyBindings[11] is the character shown and stored in it, so the
		// array needs at least twelve entries.
		if (KeyToChange > -1)
		{
			((TextMesh)Texts[KeyToChange].GetComponent(typeof(TextMesh))).text = KeyBindings[11].ToString();
			KeyBindings[KeyToChange] = KeyBindings[11];
			// inputString is empty on frames with no typed character, so the loop body is skipped
			// and the slot stays pending until a later frame.
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Input.inputString);
			while (enumerator.MoveNext())
			{
				char c = Boo.Lang.Runtime.RuntimeServices.UnboxChar(enumerator.Current);
				KeyBindings[KeyToChange] = c;
				UnityRuntimeServices.Update(enumerator, c);
				((TextMesh)Texts[KeyToChange].GetComponent(typeof(TextMesh))).text = KeyBindings[KeyToChange].ToString();
				KeyToChange = -1;
				SaveKeyBinding();
				// Only the first character typed in the frame is taken.
				break;
			}
		}
	}

	public virtual void SaveKeyBinding()
	{
		// Character codes are stored as ints under the same keys that Start reads.
		StaticKeyBindings = KeyBindings;
		PlayerPrefs.SetInt("LANRAVAN.KEYB1", KeyBindings[0]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB2", KeyBindings[1]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB3", KeyBindings[2]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB4", KeyBindings[3]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB5", KeyBindings[4]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB6", KeyBindings[5]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB7", KeyBindings[6]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB8", KeyBindings[7]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB9", KeyBindings[8]);
		PlayerPrefs.SetInt("LANRAVAN.KEYB10", KeyBindings[9]);
	}
}
