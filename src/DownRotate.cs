/*
 * Spins the object about its local x axis at Speed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class DownRotate : MonoBehaviour
{
    public float Speed;

    public DownRotate()
    {
        Speed = 100;
    }

    public virtual void Update()
    {
        transform.Rotate(Vector3.right * Time.deltaTime * Speed, Space.Self);
    }
}
