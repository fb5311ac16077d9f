using UnityEngine;

/// <summary>
/// The whole body is rotated, so looking also steers the direction PlayerMovement moves in.
/// </summary>
public class CameraController : MonoBehaviour
{
    public float _mouseSensitivity = 2;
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
        // Mouse deltas are already per frame, so only the time scale applies: looking stops when the
        // game ends.
        float _mouseX = Input.GetAxis("Mouse X") * _mouseSensitivity * Time.timeScale;
        float _mouseY = Input.GetAxis("Mouse Y") * _mouseSensitivity * Time.timeScale;

        xRotation -= _mouseY; //xRotation = xRotation - _mouseY
        yRotation += _mouseX;

        // Limits pitch to straight up or down so the view never flips over.
        xRotation = Mathf.Clamp(xRotation, -90, 90);

        _playerBody.localRotation = Quaternion.Euler(xRotation, yRotation, 0);
    }
}
