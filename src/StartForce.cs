/*
 * Gives the attached Rigidbody one push of size Force along its forward direction when the object
 * starts.
 */
using UnityEngine;

public class StartForce : MonoBehaviour {

	public float Force = 500;
	void Start () {
		GetComponent<Rigidbody>().AddForce(transform.forward * Force);
	}
	

}
