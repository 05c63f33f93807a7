/*
 * Switches this object's texture to show whether any Player1-tagged unit is near. Update steps
 * through the units one per frame, shrinking SmallestDistance to the nearest one seen. After a
 * full pass it sets ResetCheck, which halts the stepping while Calculate picks the texture and
 * then restarts the sweep.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FogOfWar : MonoBehaviour
{
    public GameObject[] UnitLights;
    public int SelectedUnitLight;
    public bool InRanged;
    public bool ResetCheck;
    public float SmallestDistance;
    public Texture[] Textures;
    public FogOfWar()
    {
        InRanged = true;
        SmallestDistance = 100;
    }

    public virtual void Start()
    {
        UnitLights = GameObject.FindGameObjectsWithTag("Player1");
    }

    public virtual void Update()
    {
        UnitLights = GameObject.FindGameObjectsWithTag("Player1");
        if (!ResetCheck)
        {
            if (SelectedUnitLight < UnitLights.Length - 1)
            {
                SelectedUnitLight += 1;
            }
            else
            {
                SelectedUnitLight = 0;
                ResetCheck = true;
                StartCoroutine(Calculate());
            }
        }
        if (SelectedUnitLight < UnitLights.Length && Vector3.Distance(UnitLights[SelectedUnitLight].transform.position, transform.position) < SmallestDistance)
        {
            SmallestDistance = Vector3.Distance(UnitLights[SelectedUnitLight].transform.position, transform.position);
        }
    }
    public virtual IEnumerator Calculate()
    {
        yield return new WaitForSeconds(0.01f);
        // Textures[1] is used when a unit came within 36 units, otherwise Textures[0], so the
        // array needs both entries.
        if (SmallestDistance < 36)
        {
            gameObject.GetComponent<Renderer>().material.mainTexture = Textures[1];
        }
        else
        {
            gameObject.GetComponent<Renderer>().material.mainTexture = Textures[0];
        }
        yield return new WaitForSeconds(0.01f);
        ResetCheck = false;
        // Reset to 100 so the next pass starts above the 36 threshold and finds the nearest
        // distance afresh.
        SmallestDistance = 100;
    }
}
