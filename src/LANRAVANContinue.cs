/*
 * Arranges the menu by save state: a stored value below 1, including a missing key that reads as
 * 0, hides Continue, shows Billy and raises the other buttons to y 7.6; otherwise Continue shows
 * and they sit at y 6.
 */
using UnityEngine;
[System.Serializable]
public class LANRAVANContinue : MonoBehaviour
{
	public GameObject ContinueButton;
	public GameObject OtherButtons;
	public GameObject Billy;

	public virtual void OnEnable()
	{
		if(PlayerPrefs.GetInt("LANRAVAN.S1-2") < 1)
		{
			ContinueButton.active = false;
			Billy.active = true;
			Vector3 position = OtherButtons.transform.position;
			position.y = 7.6f;
			OtherButtons.transform.position = position;
		}
		else
		{
			ContinueButton.active = true;
			Billy.active = false;
			Vector3 position = OtherButtons.transform.position;
			position.y = 6;
			OtherButtons.transform.position = position;
		}
	}

}
