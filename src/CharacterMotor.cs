/*
 * Moves the object each frame along inputMoveDirection at walkSpeed, unless a ray along that move,
 * as long as the move plus half a metre of body, meets a collider: then it holds its place on that
 * frame (it can still fall, jump and turn away). While a short ray down from its middle meets
 * ground (height is the body's, its pivot in the middle), it stands on that ground and inputJump
 * starts a jump at jumpSpeed; off the ground, gravity brings it back down.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class CharacterMotor : MonoBehaviour
{
    public Vector3 inputMoveDirection;
    public bool inputJump;
    public float walkSpeed;
    public float jumpSpeed;
    public float gravity;
    public float height;
    private float verticalSpeed;

    public CharacterMotor()
    {
        walkSpeed = 6;
        jumpSpeed = 5;
        gravity = 10;
        height = 2;
    }

    public virtual void Update()
    {
        RaycastHit hit;
        var reach = height / 2 + Mathf.Max(0.05f, -verticalSpeed * Time.deltaTime);
        if (verticalSpeed <= 0 && Physics.Raycast(transform.position, Vector3.down, out hit, reach))
        {
            transform.position = new Vector3(transform.position.x, hit.point.y + height / 2, transform.position.z);
            verticalSpeed = inputJump ? jumpSpeed : 0;
        }
        else
        {
            verticalSpeed -= gravity * Time.deltaTime;
        }
        var move = inputMoveDirection * walkSpeed * Time.deltaTime;
        if (Physics.Raycast(transform.position, move, move.magnitude + 0.5f)) move = Vector3.zero;
        transform.position += move + Vector3.up * verticalSpeed * Time.deltaTime;
    }
}
