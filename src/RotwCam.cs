using UnityEngine;

public class RotwCam : MonoBehaviour
{
    public GameObject player;

    private float Sensitivity;
    private float mouseInputy;

    public float MouseSensitivity = 10;

    // Start is called before the first frame update
    void Start()
    {
        // Read only in Start, so later inspector changes are ignored.
        Sensitivity = MouseSensitivity / 10;
    }

    // Update is called once per frame
    void Update()
    {
        mouseInputy = Input.GetAxis("Mouse Y") * Sensitivity;

        // Negated so moving the mouse up pitches the view up.
        Vector3 moveupdown = new Vector3 (mouseInputy * -1, 0, 0);
        transform.Rotate(moveupdown);
    }

}
