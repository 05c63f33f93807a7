/*
 * Shows the Objects one at a time in a loop, each for Timer seconds. Update activates the current
 * one and starts Loop, which deactivates it, advances with wraparound and re-arms Reset.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LANRAVANActivator : MonoBehaviour
{
	public float Timer = 0.75f;
	public GameObject[] Objects;
	
	bool Reset = true;
	int CurrentValue;
	
	public virtual IEnumerator Loop()
	{
		yield return new WaitForSeconds(Timer);
		
		Objects[CurrentValue].active = false;
		
		if (CurrentValue < Objects.Length - 1) CurrentValue = CurrentValue + 1;
		else CurrentValue = 0;
		
		Reset = true;
	}
	
	public virtual void Update()
	{
		
		if (Reset) {
			Objects[CurrentValue].active = true;
			Reset = false;
			
			StartCoroutine(Loop()); 
		}
	}
}
