/*
 * Tracks the nearest object tagged Loot and lets the player pick it up. Each Update acts on the
 * loot found at the end of the previous frame and shows the Text prompt within 1.15 units of
 * Player. On the bound key it hands the id read from the loot's name to HHOGUI.IDAquired and
 * destroys the loot. FindClosestEnemy refreshes ClosestLoot last, so the prompt trails the search
 * by one frame.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class LANRAVANClosestLoot : MonoBehaviour
{
    public GameObject ClosestLoot;
    private string ClosestLootName;
    public Transform Player;
    public GameObject Text;
    public int LootID;
    public GameObject Audio;
    
    public virtual void Update()
    {
        if (ClosestLoot == null)
        {
            Text.active = false;
        }
        else
        {
            ClosestLootName = ClosestLoot.name;
            if (Vector3.Distance(Player.transform.position, ClosestLoot.transform.position) < 1.15f)
            {
                Text.active = true;
                // The loot's name holds its item id, which LANRAVANLoot writes there or reads from
                // there.
                LootID = UnityScript.Lang.UnityBuiltins.parseInt(ClosestLootName);
                if (Input.GetKeyDown((LANRAVANKeyBindings.StaticKeyBindings[3]).ToString()))
                {
                    // Ids below 96 are taken at once, and higher ids are taken only while
                    // LANRAVANController.Busy is false, though the sound plays in both cases.
                    if (LootID < 96)
                    {
                        Instantiate(Audio);
                        Text.active = false;
                        HHOGUI.IDAquired = LootID;
                        Destroy(ClosestLoot);
                    }
                    else
                    {
                        Instantiate(Audio);
                        if (!LANRAVANController.Busy)
                        {
                            Text.active = false;
                            HHOGUI.IDAquired = LootID;
                            Destroy(ClosestLoot);
                        }
                    }
                }
            }
            else
            {
                Text.active = false;
            }
        }
        FindClosestEnemy();
        ClosestLoot = FindClosestEnemy();
    }
    
    public virtual GameObject FindClosestEnemy()
    {
        // Find all game objects with tag Loot
        GameObject[] gos = null;
        gos = GameObject.FindGameObjectsWithTag("Loot");
        // Assign null to closest object
        GameObject closest = null;
        float distance = Mathf.Infinity;
        var position = transform.position;
        // Iterate through them and find the closest one
        foreach (var go in gos)
        {
            var diff = (go.transform.position - position);
            // Squared distance gives the same order as plain distance without a square root. With
            // no Loot objects the loop is skipped and null is returned.
            var curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }
}
