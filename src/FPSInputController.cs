/*
 * Feeds the input axes and the Jump button to the CharacterMotor on the same object every frame,
 * and Awake looks up that motor once.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : MonoBehaviour
{
    private CharacterMotor motor;
    
    public virtual void Awake()
    {
        motor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
    }
    
    public virtual void Update()
    {
        var directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        if (directionVector != Vector3.zero)
        {
            var directionLength = directionVector.magnitude;
            // The vector is normalized and then scaled by its clamped length squared. An axis
            // input of 0.5 gives a length of 0.25, and a diagonal of length 1.41 is clamped to 1,
            // so small inputs are damped and diagonals are no faster.
            directionVector = directionVector/directionLength;
            directionLength = Mathf.Min(1, directionLength);
            directionLength = directionLength*directionLength;
            directionVector *= directionLength;
        }
        motor.inputMoveDirection = transform.rotation*directionVector;
        motor.inputJump = Input.GetButton("Jump");
    }
}
