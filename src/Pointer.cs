using UnityEngine;

public class Pointer : MonoBehaviour
{
    public CanvasGroup Active;

     public CanvasGroup Inactive;

    public bool interactable;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Exactly one of the two groups is visible each frame, chosen by interactable.
        if (interactable)
        {
            Interacteerbaar();
        }
        else
        {
            NietInteracteerbaar();
        }
    }

    private void Interacteerbaar()
    {
        Active.alpha = 1;
        Inactive.alpha = 0;
    }

    private void NietInteracteerbaar()
    {
        Active.alpha = 0;
        Inactive.alpha = 1;
    }
}
