/*
 * Turns the object about its up axis with A and D, turning faster the longer a key is held. While
 * a key is down, Update starts a coroutine every 0.1 seconds that steps TurnSpeed by 50, and
 * releasing either key drops TurnSpeed back to zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DBController : MonoBehaviour
{
    public float TurnSpeed;
    public bool TurningRight;
    public bool TurningLeft;
    public bool CanIncreaseTurnSpeed;
    public DBController()
    {
        CanIncreaseTurnSpeed = true;
    }

    public virtual IEnumerator IncreaseTurnSpeed()
    {
        // Stepping stops once the magnitude reaches 750; from zero that takes 15 steps, or 1.5
        // seconds.
        if (!(TurnSpeed >= 750) && !(TurnSpeed <= -750))
        {
            if (TurningRight && !TurningLeft) TurnSpeed += 50;
            if (TurningLeft && !TurningRight) TurnSpeed -= 50;
        }
        yield return new WaitForSeconds(0.1f);
        CanIncreaseTurnSpeed = true;
    }


    public virtual void Update()
    {
        // The turn rate is TurnSpeed / 5 degrees per second, so the 750 cap gives 150.
        transform.Rotate(Vector3.up * Time.deltaTime * (TurnSpeed / 5), Space.Self);
        if (Input.GetKeyDown("d")) { TurningRight = true; }
        if (Input.GetKeyUp("d")) { TurningRight = false; TurnSpeed = 0; }
        if (Input.GetKeyDown("a")) { TurningLeft = true; }
        if (Input.GetKeyUp("a")) { TurningLeft = false; TurnSpeed = 0; }
        if (TurningRight || TurningLeft)
        {
            if (CanIncreaseTurnSpeed)
            {
                CanIncreaseTurnSpeed = false;
                StartCoroutine(IncreaseTurnSpeed());
            }
        }
    }
}
