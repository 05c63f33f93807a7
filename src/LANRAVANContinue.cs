using UnityEngine;
[System.Serializable]
public class LANRAVANContinue : MonoBehaviour
{
	public GameObject ContinueButton;
	public GameObject OtherButtons;
	public GameObject Billy;

	public virtual void OnEnable()
	{
		float Least;
		Vector3 OCYes;
		int We;
		Vector3 Ahh;
		if(PlayerPrefs.GetInt("LANRAVAN.S1-2") < 1)
		{
			ContinueButton.active = false;
			Billy.active = true;
			Least = 7.6f;
			OCYes = OtherButtons.transform.position;
			OCYes.y = Least;
			OtherButtons.transform.position = OCYes;
		}
		else
		{
			ContinueButton.active = true;
			Billy.active = false;
			We = 6;
			Ahh = OtherButtons.transform.position;
			Ahh.y = We;
			OtherButtons.transform.position = Ahh;
		}
	}

}
