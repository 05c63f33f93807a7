/*
 * Draws the static desplay value as a Health label, and NetworkHealth copies the local player's
 * health into it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class DesplayHealth : MonoBehaviour
{
    public static int desplay = 100;
    
    public virtual void OnGUI()
    {
        GUI.Label(new Rect(10, 200, 100, 20), Boo.Lang.Runtime.RuntimeServices.op_Addition("Health:", desplay));
    }
}
