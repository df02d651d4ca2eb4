using UnityEngine;

// This script allows you to show the render camera without actually seeing what's rendered or messing with the real camera
// Attach it to the render camera
// WASD to move on the map
// Mouse wheel to zoom in/out (attach the main camera so to see the whole map)
// SetPixelPosition to have the camera position itself according to the topography
public class ShowCamScript : MonoBehaviour
{
    private Vector3 InitialPos;
    private float InitialZoom;
    private float MoveSpeed = 4f;
    private float ZoomSpeed = 2f;
    void Start()
    {
        // Captured once so ResetPosition can restore this position and zoom.
        InitialPos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        InitialZoom = GetComponent<Camera>().orthographicSize;
    }

    void Update()
    {
        MoveCam();
        ZoomCam();
    }

    public void ResetPosition()
    {
        transform.position = InitialPos;
        GetComponent<Camera>().orthographicSize = InitialZoom;
    }

    /// <summary>
    /// The float cast avoids integer division: a 1024-pixel-high screen gives 1024 / 4096 * 10 =
    /// 2.5. Throws if no object named Man exists.
    /// </summary>
    public void SetPixelPosition()
    {
        // Ideally, we render the camera so that the height and width of the display are 
        // the same as the one of the map (4096x4096 for the topo)
        GetComponent<Camera>().orthographicSize = (float)Screen.height / 4096 * 10;

        // We position the camera so that it keeps the same x/z coordinate (to match the path followed) 
        // and that we always see the height equivalent to the topography
        GameObject Man = GameObject.Find("Man");
        // Keeps the current height; x follows Man, z sits 20 units behind.
        transform.position = new Vector3(Man.transform.position.x, transform.position.y, Man.transform.position.z -20);
    }

    private void MoveCam()
    {
        // Uses world axes, scaled by deltaTime so speed is MoveSpeed units per second.
        if (Input.GetKey(KeyCode.A)) transform.position += Vector3.left * MoveSpeed * Time.deltaTime;
        if (Input.GetKey(KeyCode.D)) transform.position += Vector3.right * MoveSpeed * Time.deltaTime;
        if (Input.GetKey(KeyCode.W)) transform.position += Vector3.forward * MoveSpeed * Time.deltaTime;
        if (Input.GetKey(KeyCode.S)) transform.position += Vector3.back * MoveSpeed * Time.deltaTime;
    }

    private void ZoomCam()
    {
        float value = Input.GetAxis("Mouse ScrollWheel");
        if (value == 0) return;
        // Scrolling up gives a positive value, shrinking the size to zoom in.
        GetComponent<Camera>().orthographicSize -= value * ZoomSpeed;
    }
}
