using UnityEngine;

/// <summary>
/// The whole body is rotated, so looking also steers the direction PlayerMovement moves in.
/// </summary>
public class CameraController : MonoBehaviour
{
    public float _mouseSensitivity = 100;
    public Transform _playerBody;
    public float xRotation;
    public float yRotation;
    
    private void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime keeps the turn rate tied to mouse movement per second rather than
        // frame rate.
        float _mouseX = Input.GetAxis("Mouse X") * _mouseSensitivity * Time.deltaTime;
        float _mouseY = Input.GetAxis("Mouse Y") * _mouseSensitivity * Time.deltaTime;

        xRotation -= _mouseY; //xRotation = xRotation - _mouseY
        yRotation += _mouseX;

        // Limits pitch to straight up or down so the view never flips over.
        xRotation = Mathf.Clamp(xRotation, -90, 90);

        _playerBody.localRotation = Quaternion.Euler(xRotation, yRotation, 0);
    }
}
