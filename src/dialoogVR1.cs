/*
 * Replaces the sentences of the updateDialouge on the same GameObject with fixed three-line
 * arrays. The component is looked up in Awake, so it is cached before any Start runs.
 */
using UnityEngine;

public class dialoogVR1 : MonoBehaviour
{
    private updateDialouge dialoog;

    void Awake()
    {
        dialoog = GetComponent<updateDialouge>();
    }

    public void UtsubyōDialog()
    {
        dialoog.sentences = new string[3]
        {
            "fuck you man",
            "im groumpie",
            "the coconut man"
        };

    }
    
    public void HenkDialog()
    {
        dialoog.sentences = new string[3]
        {
                "fuck you man",
                "im groumpie",
                "the coconut man"
        };

    }
}
