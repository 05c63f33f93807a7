/*
 * Plots a random-walk price series, one day per frame until MaxDays. Each BlockDot sits one unit
 * right of the last, at a height of a tenth of the previous day's price. StockOneDayPrices needs
 * MaxDays entries, with day 0 seeded.
 */
using UnityEngine;

public class Stocks : MonoBehaviour {

	public int[] StockOneDayPrices;
	public int DaysProccessed=1;
	public int MaxDays=30;
	int DivisionNumber;
	public GameObject BlockDot;
	public Transform Spawn;
	// Use this for initialization
	void Start () {
		
		

	}
	
	// Update is called once per frame
	void Update () {

		if(DaysProccessed<MaxDays){
			DivisionNumber = Random.Range(5,10);

			int neg = StockOneDayPrices[DaysProccessed-1]/10;
			Vector3 neg3 = Spawn.position;
			neg3.y = neg;
			Spawn.position = neg3;
			// The new day's value is the previous price plus a random change within plus or minus
			// that price divided by 5 to 9, added onto whatever the slot already holds. For a
			// previous price of 100 and a divisor of 5, the change is between -20 and 19.
			StockOneDayPrices[DaysProccessed] = StockOneDayPrices[DaysProccessed] + (StockOneDayPrices[DaysProccessed-1]+(Random.Range(-(StockOneDayPrices[DaysProccessed-1]/DivisionNumber),StockOneDayPrices[DaysProccessed-1]/DivisionNumber)));
		DaysProccessed++;
			Instantiate(BlockDot,Spawn.position,Spawn.rotation); //spawns an object at the intended place

				float UmbersOffset = Spawn.position.x+1;
				Vector3 posUmbers = Spawn.position;
				posUmbers.x = UmbersOffset;
				Spawn.position = posUmbers;

		}

	}
}
