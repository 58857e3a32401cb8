using UnityEngine;
using UnityEngine.UI;

public class interactieExample : MonoBehaviour
{
    public Text tekst;
    // naam van het object
    private string naam;
    // de tag van het object
    private string label;
    void Start()
    {

    }

    // Update is called once per frame
     void Update ()
    {
        // Needs an object named MainCamera with RayPoiint every frame, or this line throws.
        naam = GameObject.Find ("MainCamera").GetComponent<RayPoiint>().objectName;
        label = GameObject.Find ("MainCamera").GetComponent<RayPoiint>().objectTag;

        if(naam == string.Empty)
        {
        }
        else if(label == string.Empty)
        {
        }
    }
}
