/*
 * Keeps the local player's health in static fields shared by every instance, so only the copy
 * whose NetworkView is locally owned turns on useScript in OnNetworkInstantiate and acts. That
 * copy subtracts bigbullethurt when a Bullet-tagged object enters its trigger, copies health into
 * DesplayHealth, and sets dead for RespawnNetwork.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityScriptLang = UnityScript.Lang;

[Serializable]
public class NetworkHealth : MonoBehaviour
{
    public string Tag = "bullet";
    public bool useScript;
    public static int health = 100;
    public static bool dead;
    public int bigbullethurt = 50;
    
    public virtual void OnTriggerEnter(object player)
    {
        if (useScript)
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScriptLang.UnityRuntimeServices.GetProperty(UnityScriptLang.UnityRuntimeServices.GetProperty(player, "gameObject"), "tag"), "Bullet"))
            {
                health -= bigbullethurt;
            }
        }
    }
    
    public virtual void Update()
    {
        if (useScript)
        {
            DesplayHealth.desplay = health;
        }
        // With the default health of 100 and damage of 50, two hits bring health to 0. At that
        // point dead is raised and health is refilled here, before RespawnNetwork moves the
        // player.
        if ((health < 1) && useScript)
        {
            DesplayHealth.desplay = health;
            dead = true;
            health = 100;
        }
    }
    
    public virtual void OnGUI()
    {
    }
    
    public virtual void OnNetworkInstantiate(NetworkMessageInfo msg)
    {
        if (GetComponent<UnityEngine.NetworkView>().isMine)
        {
            DesplayHealth.desplay = health;
            useScript = true;
            RespawnNetwork.Player = transform;
        }
        else
        {
            useScript = false;
        }
    }
}
