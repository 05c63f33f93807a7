/*
 * Moves the camera with WASD along its local axes at Damper units per second. Q and E raise and
 * lower it within MinY to MaxY, and Z and C turn it about the world vertical axis.
 */
using UnityEngine;

public class TempCamScript : MonoBehaviour {

	public float Damper = 50;
	public int MaxY= 20;
	public int MinY;	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey("w")){
			transform.Translate(Vector3.forward*Damper*Time.deltaTime);
		}

		if(Input.GetKey("a")){
			transform.Translate(Vector3.left*Damper*Time.deltaTime);
		}
		
		if(Input.GetKey("d")){
			transform.Translate(Vector3.right*Damper*Time.deltaTime);
		}
		if(Input.GetKey("s")){
			transform.Translate(Vector3.back*Damper*Time.deltaTime);
		}

		if(Input.GetKey("q")){
			// The limit is checked before moving, so the camera can pass MaxY by up to one frame's
			// step; the same holds for MinY below.
			if(transform.position.y>=MaxY){}else{
		
			transform.Translate(Vector3.up*Damper*Time.deltaTime);}
		}

		if(Input.GetKey("e")){
			if(transform.position.y<=MinY){}else{
				
				transform.Translate(Vector3.down*Damper*Time.deltaTime);}
		}


		if(Input.GetKey("z")){
			
			// Turn rate is Damper times 5, which is 250 degrees per second by default.
			transform.Rotate (Vector3.down * Time.deltaTime *(Damper*5),Space.World);
		
		}
		if(Input.GetKey("c")){
			
			transform.Rotate (Vector3.up * Time.deltaTime *(Damper*5),Space.World);
			
		}

	}
}
