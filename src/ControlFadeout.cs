using UnityEngine;

public class ControlFadeout : MonoBehaviour
{
    public Animator ControlFade;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Cursor.visible = false;
        // Keeps movement off every frame until E is released.
        GameObject.Find("Speler").GetComponent<UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController>().enabled = false;

        if (Input.GetKeyUp("e"))
        {
            ControlFade.SetTrigger("EPress");
            GameObject.Find("Speler").GetComponent<UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController>().enabled = true;
            // Turns this script off so it stops disabling movement.
            GameObject.Find("ControlIntro").GetComponent<ControlFadeout>().enabled = false;
        }
    }
}
