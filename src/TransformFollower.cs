using UnityEngine;

public class TransformFollower : MonoBehaviour
{
    public GameObject player;

    // adjusting how far the mouse moves
    private float Sensitivity;

     // deciding how fast the mouse moves
     public float MouseSensitivity = 10;

    // Start is called before the first frame update
    void Start()
    {
        // Dividing the regular Mouse sensitivity in 10 (this to use smaller numbers)
        Sensitivity = MouseSensitivity / 10;
    }

    // Update is called once per frame
    void Update()
    {
        // Z rotation stays zero, so no roll is applied.
        float gewenstebeweging = 0;

            // Sensitivity 10 becomes factor 1, so the raw axis value is rotated in degrees per
            // frame.
            float mouseInputx = Input.GetAxis("Mouse X") * Sensitivity;

           Vector3 hoeveelRotatie = new Vector3 (0, mouseInputx, gewenstebeweging);
           transform.Rotate(hoeveelRotatie);

    }

}
