/*
 * After a short wait, sets this object's texture to the entry chosen by
 * LANRAVANGeneralCommands.UniqueTextureID.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LANRAVANUniqueTextures : MonoBehaviour
{
	public Texture[] Textures;

	public virtual IEnumerator Start()
	{
		// The wait moves the lookup to a later frame, after UniqueTextureID may have been set
		// elsewhere.
		yield return new WaitForSeconds(0.01f);
		gameObject.GetComponent<Renderer>().material.mainTexture = Textures[LANRAVANGeneralCommands.UniqueTextureID];
	}
}
