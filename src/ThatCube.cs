/*
 * Turns the object in place when its way is blocked. FixedUpdate probes 1.25 units along world +z,
 * -x and +x, fixed axes that ignore the object's rotation. Update rotates at 200 degrees per
 * second toward a free side whenever the forward probe hits something.
 */
using UnityEngine;

public class ThatCube : MonoBehaviour {
	
	public bool SpaceForward;
	public bool SpaceRight;	
	public bool SpaceLeft;
	public int RandomInt;
	public Transform Point;


	void Start () {
		
		// Random.Range with ints excludes the upper bound, so this yields 1 or 2.
		RandomInt = Random.Range(1, 3);// Generate a random intager between 1 and 2
		
	}

	// Update is called once per frame
	void Update () {
		
		if(SpaceForward==true){
			RandomInt = Random.Range(1, 3);// Generate a random intager between 1 and 2
		}else{
			// With both sides free, the side comes from RandomInt (1 right, 2 left), last rolled
			// while the way ahead was clear. With one side free it turns that way, and with
			// neither it stays still.
			if(SpaceRight==true&&SpaceLeft==true){
		
		if(SpaceRight==true && RandomInt ==1){
			transform.Rotate(Vector3.up * 200 * Time.deltaTime);
				
		}

		if(SpaceLeft==true && RandomInt ==2){
			transform.Rotate(Vector3.up * -200 * Time.deltaTime);
				
		}
	}else{

			if(SpaceRight==true){
				transform.Rotate(Vector3.up * 200 * Time.deltaTime);
			}

			if(SpaceLeft==true){
				transform.Rotate(Vector3.up * -200 * Time.deltaTime);
			}
		}
		}
	}
	
	void FixedUpdate(){

		if(Physics.Raycast(transform.position,new Vector3(0,0,1),(1.25f)))
		{SpaceForward=false;}else{SpaceForward=true;}

		if(Physics.Raycast(transform.position,new Vector3(-1,0,0),(1.25f)))
		{SpaceLeft=false;}else{SpaceLeft=true;}

		if(Physics.Raycast(transform.position,new Vector3(1,0,0),(1.25f)))
		{SpaceRight=false;}else{SpaceRight=true;}
	}
}
