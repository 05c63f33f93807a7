/*
 * Aims the object each frame at the world point under the mouse, zDistance units in front of the
 * main camera.
 */
using UnityEngine;

[System.Serializable]
public class FlashlightPoint : MonoBehaviour
{

    public float zDistance;
    public FlashlightPoint()
    {
        zDistance = 10;
    }

    public virtual void Update()
    {
        var mousePosition = Input.mousePosition;
        transform.LookAt(Camera.main.ScreenToWorldPoint(new Vector3(mousePosition.x, mousePosition.y, zDistance)));
    }
}
