/*
 * Each frame casts a ray through the centre of this object's camera view. When it hits an object
 * tagged "persoon" within talkingDistance, it shows a talk prompt with that object's name. Any
 * other hit, or a miss, clears the text. Pressing E sets freezeRotation on the Player's Rigidbody
 * and shows conversation text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public class Conversaties : MonoBehaviour
{
    private Camera cam;

    public Text interText;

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
        Lasers();
    }

    void Lasers()
    {
        Ray ray = cam.ViewportPointToRay(new Vector3(.5f,.5f,0));

        RaycastHit hit;
        if(Physics.Raycast(ray,out hit, laserDistance)){
            // The second cast writes into the same hit, so the name read below comes from the
            // shorter talkingDistance cast.
            if(hit.collider.gameObject.tag == "persoon" && Physics.Raycast(ray,out hit, talkingDistance)){
                string nameObject = hit.collider.gameObject.name;
                interText.text = "[E] Talk to " + nameObject;

                if(Input.GetKeyUp("e"))
                {
                    GameObject.FindWithTag("Player").GetComponent<Rigidbody>().freezeRotation = enabled;

                    interText.text = "Conversaties en dergelijke [E]|>";

                    if(Input.GetKeyUp("e"))
                    {
                        interText.text = "";
                    }
                }
            }else{
                interText.text = "";
            }
        }else{
            interText.text = "";
        }
    }
}
