/*
 * Cycles the renderer's main texture through Textures, holding each one for its matching entry in
 * Times. TextureReset advances the index and waits. When it ends, Update applies the new texture
 * and starts the next wait.
 */
using UnityEngine;
using System.Collections;

public class TexChange : MonoBehaviour {


	bool ChangeTexture= true;
	int TextureValue = 0;
	public float[] Times;
	public Texture[] Textures;
	
	void Update () {
		if(ChangeTexture==true)
		{
			GetComponent<Renderer>().material.mainTexture=Textures[TextureValue];
			ChangeTexture=false;
			StartCoroutine(TextureReset());
		}
	}

	void OnEnable () {
	ChangeTexture = false;
		StartCoroutine(TextureReset());
	}
	
	IEnumerator TextureReset()
	{

		// The index advances before the wait, so Times[k] is the delay before Textures[k] appears.
		// After enabling, the first texture shown is Textures[1] when there are several, and the
		// index wraps to 0 after the last.
		if(TextureValue==Textures.Length-1){TextureValue=0;}else if(TextureValue>Textures.Length-1){TextureValue=0;}else{TextureValue=TextureValue+1;} 
		yield return new WaitForSeconds(0.01f);
	yield return new WaitForSeconds(Times[TextureValue]);
		ChangeTexture = true;
	}
}
