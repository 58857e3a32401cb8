/*
 * Turns what the camera's RayPoiint reports each frame into interaction. It sets the prompt text
 * and starts a conversation on E for people and pick-ups. It advances the conversation with E, or
 * with Q or W while a choice is open, and starts the lift transition. Starting goes through
 * enableConversation, which freezes player movement before handing the updateDialouge to the
 * DialogueManager. The Dialoog flag on RayPoiint marks a conversation as running and keeps E from
 * restarting it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialougeTrigger : MonoBehaviour
{
    public Text interText;
    private string naam;
    private string label;

    private bool Dialoog;

    public updateDialouge dialouge;
    private GameObject cam;
    private GameObject player;

    public bool keuzemenu;

    public DialogueManager dialogueManager;

    public Text verderHint;

    public LevelChanger transition;

    public AudioClip TalkingSound;
    public AudioSource TalkSoundSource;

    public AudioClip LiftSound;
    public AudioSource LiftSoundSource;

    public Text objectivetitle;
    public Text objective;

    public bool Continue;

    public string juisteButton;

    public static class WaitFor
    {
        public static IEnumerator Frames(int frameCount)
        {
            while (frameCount > 0)
            {
                frameCount--;
                yield return null;
            }
        }
    }

    void Start()
    {
        player = GameObject.Find("Speler");
        cam = GameObject.Find("MainCamera");
        TalkSoundSource.clip = TalkingSound;
        LiftSoundSource.clip = LiftSound;




    }

    // Update is called once per frame
    void Update()
    {
        

        Dialoog = GameObject.Find("MainCamera").GetComponent<RayPoiint>().Dialoog;
        naam = cam.GetComponent<RayPoiint>().objectName;
        label = cam.GetComponent<RayPoiint>().objectTag;

        if (label == "persoon" || label == "shopkeeper" || label == "visitor" || label == "businessboi")
        {
            // Bitwise OR without short-circuit. The later checks overwrite this prompt, so a post
            // box ends with the interact text and a businessboi tag ends with the businessman
            // text.
            if (naam != "post box" | label != "businessboi")
            {
                interText.text = "[E] Talk to " + naam;
            }

            if ( naam == "post box")
            {
                interText.text = "[E] Interact with " + naam;
            }

            if ( label == "businessboi")
            {
                interText.text = "[E] Talk to businessman";
            }

            if (Input.GetKeyDown("e") && Dialoog == false)
            {
                cam.GetComponent<RayPoiint>().Dialoog = true;
                enableConversation();
                // Returning keeps this same E press from reaching the advance branch below.
                // Dialoog now reads true there, so the press would skip the first sentence.
                return;
            }
            else if (dialogueManager.continueDialouge && dialogueManager.sentenceCounter == 0)
            {
                cam.GetComponent<RayPoiint>().Dialoog = true;
                enableConversation();
                return;
            }
        }

        if (label == "pickUp")
        {
            interText.text = "[E] Pick up " + naam;
            // GetKey is true on every frame the key is held, not only on the first.
            if (Input.GetKey("e") && Dialoog == false)
            {
                cam.GetComponent<RayPoiint>().Dialoog = true;
                enableConversation();
                Destroy( GameObject.Find(naam) );
                return;
            }
            else if (dialogueManager.continueDialouge && dialogueManager.sentenceCounter == 0)
            {
                cam.GetComponent<RayPoiint>().Dialoog = true;
                enableConversation();
                return;
            }
        }

        if (cam.GetComponent<RayPoiint>().Dialoog == true)
        {
            if ( keuzemenu == false)
            {
                verderHint.text = "Press E to continue >>";
                if (Input.GetKeyDown("e") == true)
                {
                    FindObjectOfType<DialogueManager>().DisplayNextSentence();
                    // Clears the continue flag, so a conversation carries on only after a choice
                    // and not after every plain advance.
                    dialogueManager.continueDialouge = false;
                }
            }
            else if (keuzemenu == true)
            {
                verderHint.text = string.Empty;
                // Q and W act on key release. updateDialouge reads the same keys on key-down to
                // set convoId, so the new branch is already chosen when this advance empties the
                // queue and the manager restarts.
                if (Input.GetKeyUp("q") == true)
                {
                    dialogueManager.continueDialouge = true;
                    keuzemenu = false;
                    FindObjectOfType<DialogueManager>().DisplayNextSentence();
                }

                if (Input.GetKeyUp("w") == true)
                {
                    dialogueManager.continueDialouge = true;
                    keuzemenu = false;
                    FindObjectOfType<DialogueManager>().DisplayNextSentence();
                }
            }
        }

        if (naam == "lift")
        {
            interText.text = "[E] Use lift";
            // The target scene is written every frame the lift is in view, so it is already set
            // when E raises Transitie.
            transition.sceneName = "stad";
            if (Input.GetKeyDown("e") == true)
            {
                transition.Transitie = true;
                LiftSoundSource.Play();
                objective.text = string.Empty;
                objectivetitle.text = string.Empty;
            }
        }
    }

    IEnumerator Wachteven()
    {
        yield return StartCoroutine(WaitFor.Frames(2));
    }

    private void enableConversation()
    {
        // The talk sound plays only when the first branch of a conversation (convoId 0) opens and
        // no scene change is pending; otherwise any sound still playing is stopped.
        if ( dialouge.convoId == 0 && transition.Transitie == false)
        {
            TalkSoundSource.Play();
        }

        else
        {
            TalkSoundSource.Stop();
        }
        // disables the player movement
        player.GetComponent<UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController>().enabled = false;



        // starts the dialouge
        FindObjectOfType<DialogueManager>().StartDialouge(dialouge);


    }

    
}
