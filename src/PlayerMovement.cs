/*
 * Moves the character on its own right and forward axes from input at _moveSpeed per second,
 * halting once a timeScale of 0 zeroes Time.deltaTime.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{   
    public CharacterController controller;
    private float _moveSpeed = 12f;

    // Update is called once per frame
    void Update()
    {
        float _x = Input.GetAxis("Horizontal");
        float _z = Input.GetAxis("Vertical");

        Vector3 _move = transform.right * _x + transform.forward * _z;

        controller.Move(_move * _moveSpeed * Time.deltaTime);
    }
}
