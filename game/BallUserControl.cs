using UnityEngine;


[RequireComponent(typeof (Ball))]
public class BallUserControl : MonoBehaviour
{
    private Ball ball; // the ball motor script we are controlling
    private Vector3 move;
    private Transform cam; // A reference to the main camera in the scenes transform
    private Vector3 camForward; // The current forward direction of the camera
    private bool jump; // whether the jump button is currently pressed

    private void Awake()
    {
        ball = GetComponent<Ball>();
        // Without a main camera, cam stays null and movement uses world axes.
        if (Camera.main != null)
        {
            cam = Camera.main.transform;
        }
        else
        {
            Debug.LogWarning(
                "Warning: no main camera found. Ball needs a Camera tagged \"MainCamera\", for camera-relative controls.");
        }
    }

    private void Update()
    {
        // Get the axis and jump input.
        jump = CrossPlatformInput.GetButton("Jump");

        // Input is read every frame. FixedUpdate only forwards the latest move and jump.
        float h = CrossPlatformInput.GetAxis("Horizontal");
        float v = CrossPlatformInput.GetAxis("Vertical");

        // calculate move direction to pass to character
        if (cam != null)
        {
            // calculate camera relative direction to move:
            camForward = Vector3.Scale(cam.forward, new Vector3(1, 0, 1)).normalized;
            // Flattening stops camera pitch from tilting or slowing movement. Normalizing keeps
            // diagonals at unit length and leaves zero input as zero.
            move = (v*camForward + h*cam.right).normalized;
        }
        else
        {
            // we use world-relative directions in the case of no main camera
            move = (v*Vector3.forward + h*Vector3.right).normalized;
        }
    }

    // Fixedupdate is called in sync with physics
    private void FixedUpdate()
    {
        // pass the input to the character
        ball.Move(move, jump);
    }
}
