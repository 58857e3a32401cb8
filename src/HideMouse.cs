using UnityEngine;

public class HideMouse : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The cursor is hidden once at start, and nothing here shows it again.
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
