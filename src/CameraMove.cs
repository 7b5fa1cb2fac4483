/*
 * Pans this camera object with W, A, S and D at CameraSpeed units per second, and each frame zooms
 * the main camera by shifting its orthographic size with the mouse wheel, then clamps that size to
 * the ZoomMin..ZoomMax range.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    public float CameraSpeed;
    public float ZoomMax;
    public float ZoomMin;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.W))
        {
            transform.Translate(0, CameraSpeed * Time.deltaTime, 0);
        }

        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-CameraSpeed * Time.deltaTime, 0, 0);
        }

        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(0, -CameraSpeed * Time.deltaTime, 0);
        }

        if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(CameraSpeed * Time.deltaTime, 0, 0);
        }

        //ズーム
        Camera.main.orthographicSize = Camera.main.orthographicSize - Input.GetAxis("Mouse ScrollWheel");
        // Scrolling up gives a positive axis value, which shrinks the size and zooms in; clamping
        // afterwards keeps the size inside [ZoomMin, ZoomMax] however far the wheel turns.
        Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize, ZoomMin, ZoomMax);
    }
}
