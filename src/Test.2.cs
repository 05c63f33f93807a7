/*
 * Each frame casts a ray from this object toward Player and tests whether the first collider hit
 * carries the Player tag.
 */
using UnityEngine;


public class Test : MonoBehaviour {

	public Transform Player;

	
	void Update () {
		RaycastHit hit;
		
		
		Vector3 rayDirection = Player.position - transform.position;
		if(Physics.Raycast (transform.position, rayDirection, out hit))
		{
			if (hit.transform.tag == "Player")
			{

			}
		}


	}
}
