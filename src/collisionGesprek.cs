/*
 * When a collider enters this trigger, it reads the name, tag and Dialoog flag held by the
 * RayPoiint component on "MainCamera". It starts a conversation for an "Intern" target while
 * Dialoog is false. It also starts one when the DialogueManager has continueDialouge set and
 * sentenceCounter at zero. Starting sets RayPoiint's Dialoog to true, disables the first-person
 * controller on "Speler", and passes dialouge to the first DialogueManager found.
 */
using UnityEngine;
using UnityEngine.UI;

public class collisionGesprek : MonoBehaviour
{
    public Text interText;
    // naam van het object
    private string naam;
    // de tag van het object
    private string label;
    private bool Dialoog;
    public updateDialouge dialouge;

    private GameObject cam;

    private GameObject player;

    public bool keuzemenu = false;

    public DialogueManager dialogueManager;

    public Text verderHint;
    public bool Continue = false;

    public string juisteButton;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Speler");
        cam = GameObject.Find("MainCamera");
    }

    void OnTriggerEnter(Collider other)
    {
    Dialoog = GameObject.Find("MainCamera").GetComponent<RayPoiint>().Dialoog;
    Debug.Log(label);

        naam = cam.GetComponent<RayPoiint>().objectName;
        label = cam.GetComponent<RayPoiint>().objectTag;

         if(label == "Intern" && Dialoog == false)
        {
            cam.GetComponent<RayPoiint>().Dialoog = true;
            enableConversation();
            // Removes the object found under the name RayPoiint reported.
            Destroy(GameObject.Find(naam));
        }
        else if(dialogueManager.continueDialouge == true && dialogueManager.sentenceCounter == 0){
            cam.GetComponent<RayPoiint>().Dialoog = true;
            enableConversation();


        }
    }


    void enableConversation(){
        transform.Translate(0, Time.deltaTime, 0);
        player.GetComponent<UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController>().enabled = false;
        FindObjectOfType<DialogueManager>().StartDialouge(dialouge);
    }

}
