/*
 * Moves the object Amount units along world x every frame, so its speed depends on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class ConstantX : MonoBehaviour
{
    public float Amount;

    public ConstantX()
    {
        Amount = 1;
    }

    public virtual void Update()
    {
        Vector3 position = transform.position;
        position.x = transform.position.x + Amount;
        transform.position = position;
    }
}
