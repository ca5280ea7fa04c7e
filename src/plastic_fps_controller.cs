/*
 * Free-flying camera controller: right-click locks and hides the cursor, and while locked each
 * frame applies mouse-look rotation and then keyboard movement relative to the current facing.
 * Escape unlocks the cursor, or quits if it is already unlocked.
 */
using UnityEngine;

public partial class plastic_fps_controller : MonoBehaviour
{
    public float speed, mouseSensitivity;
    private bool _isCursorLocked;
    /// <summary>
    /// Pitch and yaw hold only this frame's mouse delta and are overwritten on each rotation
    /// update.
    /// </summary>
    private float _cameraPitch, _cameraYaw;

    public plastic_fps_controller()
    {
        speed = 5f;
        mouseSensitivity = 3.5f;
    }

    private void Start() {}

    private void Update() 
    {
        // Right-click is tested first, so if it and Escape are pressed in the same frame, the
        // cursor only locks.
        if (Input.GetMouseButtonDown(1))
        {
            SetCursorLock(true);
            _isCursorLocked = true;
        }
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (_isCursorLocked)
            {
                SetCursorLock(false);
                _isCursorLocked = false;
            }
            else
            {
                Application.Quit();
            }
        }

        if (_isCursorLocked)
        {
            UpdateRotation();
            UpdatePosition();
        }
    }

    void UpdateRotation()
    {
        var mouse = new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));

        _cameraPitch = -mouse.y * mouseSensitivity;
        _cameraYaw = mouse.x * mouseSensitivity;

        transform.eulerAngles += new Vector3(_cameraPitch, _cameraYaw, 0);
    }

    void UpdatePosition()
    {
        // With Shift and Control both held, the default speed gives 5 * 2 / 5 = 2 units per
        // second.
        var _speed = this.speed * Time.deltaTime;

        if(Input.GetKey(KeyCode.LeftShift))
            _speed*=2;

        if(Input.GetKey(KeyCode.LeftControl))
            _speed /= 5.0f;

        Vector3 vel = Vector3.zero;
        // When opposing keys are held, the later check wins; A and D together move along +x.
        if (Input.GetKey(KeyCode.A))
            vel.x = -_speed;

        if (Input.GetKey(KeyCode.D))
            vel.x = _speed;

        if (Input.GetKey(KeyCode.W))
            vel.z = _speed;

        if (Input.GetKey(KeyCode.S))
            vel.z = -_speed;

        if (Input.GetKey(KeyCode.Q))
            vel.y = _speed;

        if (Input.GetKey(KeyCode.E))
            vel.y = -_speed;

        transform.position += transform.rotation * vel;
    }

    private void OnDestroy()
    {
        SetCursorLock(false);
    }

    void SetCursorLock(bool lockCursor)
    {
        if (lockCursor)
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }
        else
        {
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }
    }
}
