/*
 * Keeps generating random numbers in a loop: Update starts CreateEquation whenever NewEquation is
 * set, and the coroutine sets it again when done, so only one runs at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MathProblem : MonoBehaviour
{
	public int CurrentXCoord;

	public int CurrentYCoord;

	public int ConsecutiveBeforeXCoord;

	public int ConsecutiveBeforeYCoord;

	public int UpperX;

	public int LowerY;

	public bool NewEquation;

	public int EquationsCompleted;

	public int MyNumber;

	public MathProblem()
	{
		NewEquation = true;
	}

	public virtual void Update()
	{
		if (NewEquation)
		{
			NewEquation = false;
			StartCoroutine_Auto(CreateEquation());
		}
	}

	public virtual IEnumerator CreateEquation()
	{
		// Integer Random.Range excludes the upper bound, so UpperX is 0 to 4, LowerY is -3 to 4
		// and both coordinates are -5 to 4.
		UpperX = UnityEngine.Random.Range(0, 5);
		LowerY = UnityEngine.Random.Range(-3, 5);
		CurrentYCoord = UnityEngine.Random.Range(-5, 5);
		CurrentXCoord = UnityEngine.Random.Range(-5, 5);
		yield return new WaitForSeconds(0.01f);
		EquationsCompleted++;
		ConsecutiveBeforeXCoord = CurrentYCoord - UpperX;
		ConsecutiveBeforeYCoord = CurrentXCoord - LowerY;
		yield return new WaitForSeconds(0.01f);
		// Works out to CurrentYCoord - CurrentXCoord + LowerY: with Y 2, X -1 and LowerY 3,
		// ConsecutiveBeforeYCoord is -4 and MyNumber is 6.
		MyNumber = CurrentYCoord - ConsecutiveBeforeYCoord;
		NewEquation = true;
	}
}
