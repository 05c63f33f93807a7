/*
 * Tints the cube blue once the shared NetworkHealth.health drops below 51, and red below 1.
 */
using UnityEngine;

[System.Serializable]
public class TestHealth : MonoBehaviour
{
    public Renderer cubeRenderer;

    public virtual void Update()
    {
        if (NetworkHealth.health < 51) { cubeRenderer.material.color = Color.blue; }
        if (NetworkHealth.health < 1) { cubeRenderer.material.color = Color.red; }
    }
}
