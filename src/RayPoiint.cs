using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Casts a ray from the viewport centre each frame and reports the name and tag of what it hits, for
/// the other scripts to read. While Dialoog is true the names stay on the object the conversation
/// began with.
/// </summary>
public class RayPoiint : MonoBehaviour
{
    private Camera cam;

    public Text interText;

    public Pointer pointer;

    public bool Dialoog;

    public string objectName = string.Empty;
    public string objectTag = string.Empty;
    public string longDistName = string.Empty;

    public float laserDistance = 200f;
    public float talkingDistance = 20f;

    // Start is called before the first frame update
    void Start()
    {
        cam = GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Dialoog == true)
        {
            return;
        }

        Ray ray = cam.ViewportPointToRay(new Vector3(.5f, .5f, 0));
        RaycastHit hit;

        longDistName = string.Empty;
        if (Physics.Raycast(ray, out hit, laserDistance))
        {
            longDistName = hit.collider.gameObject.name;
        }

        objectName = string.Empty;
        objectTag = string.Empty;
        if (Physics.Raycast(ray, out hit, talkingDistance))
        {
            objectName = hit.collider.gameObject.name;
            objectTag = hit.collider.gameObject.tag;
        }
        else
        {
            // Nothing is within reach, so the prompt DialougeTrigger set is cleared.
            interText.text = string.Empty;
        }

        pointer.interactable = objectName != string.Empty;
    }
}
