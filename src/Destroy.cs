/*
 * Destroys its own object time seconds after it starts, ten by default.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Destroy : MonoBehaviour
{
    public float time;

    public Destroy()
    {
        time = 10;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(time);
        Destroy(gameObject);
    }
}
