using UnityEngine;

public class HideShow : MonoBehaviour
{
    public CanvasGroup group;

    public bool waar = false;

    // Start is called before the first frame update
    void Start()
    {
       // Replaces any inspector value; an object named DialoogBox with a CanvasGroup must exist.
       group = GameObject.Find("DialoogBox").GetComponent<CanvasGroup>();
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplied every frame, so setting waar from elsewhere shows or hides the box next frame.
        if (waar == true)
        {
            Show();
        }else{
            Hide();
        }
    }

    void Hide ()
    {
        // changed the group alpha to 0
        //Makes the states of the canvas invisible
        group.alpha = 0;
        // changed the blocksRayCast to false
        group.blocksRaycasts = false;
    }
    void Show()
    {
         // changed the group alpha to 1
        group.alpha = 1;
        // changed the blocksRayCast to true
        group.blocksRaycasts = true;
    }
}
