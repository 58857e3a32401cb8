/*
 * Plays a conversation one sentence at a time. StartDialouge copies an updateDialouge's sentences
 * into a queue and shows the box. Each DisplayNextSentence call dequeues one sentence and types it
 * out letter by letter, and an empty queue ends the conversation. sentenceCounter exposes how many
 * sentences were left before the last dequeue, and other scripts read it to time speaker names and
 * effects. When continueDialouge is set at the end, the same updateDialouge is started again with
 * whatever sentences it holds by then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



public class DialogueManager : MonoBehaviour
{
    Queue<string> sentences;
    public Text DialogText;
    public Text Name;
    public Text interText;
    public int milliseconds;
    private updateDialouge dialouge;
    public bool continueDialouge;
    public float textSpeed;

    private string objectTag;

    /// <summary>
    /// Queue size taken before dequeuing. With three sentences the lines show at 3, 2 and 1, and
    /// the press after the last one sets it to 0 and ends the conversation.
    /// </summary>
    public int sentenceCounter;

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

    // Start is called before the first frame update
    void Start()
    {
        sentences = new Queue<string>();
    }

    private void Update()
    {
        objectTag = GameObject.Find("MainCamera").GetComponent<RayPoiint>().objectTag;
        if (Name.text == "You")
        {
            Name.color = new Color(0.6f, 0.6f, 0);
            Name.fontStyle = FontStyle.Bold;
        }
        else
        {
            Name.color = new Color(1, 1, 1);
        }
    }


    public void StartDialouge (updateDialouge dialouge)
    {
        this.dialouge = dialouge;
        sentences.Clear();
        foreach (string sentence in dialouge.sentences)
        {
            sentences.Enqueue(sentence);
        }

        GameObject.Find("DialoogBox").GetComponent<HideShow>().waar = true;

        if (objectTag != "Intern")
        {
            Name.text = dialouge.names;
        }
        
        DisplayNextSentence();
    }

    public void DisplayNextSentence ()
    {
        sentenceCounter = sentences.Count;

        if (sentences.Count == 0)
        {
            EndDialouge();
            return;
        }

        string sentence = sentences.Dequeue();
        DialogText.text = sentence;
        // Stops the previous typing coroutine, so an early press does not leave two writers
        // appending to the same text.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));
    }
    
    IEnumerator TypeSentence (string sentence)
    {
        DialogText.text = string.Empty;
        foreach (char letter in sentence.ToCharArray())
        {
            DialogText.text += letter;
            // A fresh wait is built from textSpeed for each letter, so a change to textSpeed
            // mid-sentence alters the pace of the remaining letters.
            yield return Seconds();
        }
    }

    public IEnumerator Seconds() 
    {
        yield return new WaitForSeconds(textSpeed);
    }

    void EndDialouge ()
    {
        if (continueDialouge == false)
        {
            GetComponent<DialougeTrigger>().Continue = false;
            GameObject.Find("MainCamera").GetComponent<RayPoiint>().Dialoog = false;
            GameObject.Find("DialoogBox").GetComponent<HideShow>().waar = false;

            GameObject.Find("Speler").GetComponent<UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController>().enabled = true;
        }
        else if (continueDialouge == true)
        {
            GameObject.Find("MainCamera").GetComponent<RayPoiint>().Dialoog = true;
            GameObject.Find("DialoogBox").GetComponent<HideShow>().waar = true;
            StartDialouge(dialouge);
        }
    }
}
