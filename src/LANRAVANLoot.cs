/*
 * Gives a loot object its item id and look. After a short delay Start draws the id from RandomLoot
 * or parses it from the object's name, tags the object Loot so LANRAVANClosestLoot can find it,
 * and puts Textures[id] on one of two renderers.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class LANRAVANLoot : MonoBehaviour
{
    private int LootID;
    public GameObject[] Render;
    public Texture[] Textures;
    public int[] RandomLoot;
    private bool First = true;
    
    public virtual void OnEnable()
    {
        // First skips the initial enable, so only a later re-enable while EndlessMode is 1 removes
        // the loot.
        if ((LANRAVANGeneralCommands.EndlessMode == 1) && !First)
        {
            Destroy(gameObject);
        }
        First = false;
    }
    
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.01f);
        if ((RandomLoot).Length > 0)
        {
            LootID = RandomLoot[UnityEngine.Random.Range(0, (RandomLoot).Length)];
            gameObject.name = LootID.ToString();
        }
        else
        {
            LootID = UnityScript.Lang.UnityBuiltins.parseInt((gameObject).name);
        }
        if ((LootID == 184) || (LootID == 185))
        {
            Destroy(gameObject);
        }
        else
        {
            (transform).tag = "Loot";
        }
        if (LootID < 116)
        {
            Render[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = Textures[LootID];
        }
        else
        {
            Render[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = Textures[LootID];
        }
    }
}
