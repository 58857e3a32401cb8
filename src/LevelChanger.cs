/*
 * Runs a scene change in two steps. Setting Transitie or TestAnimatie fires the animator's Start
 * trigger once, and onFadeComplete loads the scene named in sceneName, which other scripts set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelChanger : MonoBehaviour
{
    public Animator TransitionAnim;


    public bool Transitie;

    public bool TestAnimatie;

    [HideInInspector]
    public string sceneName;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Transitie == true)
        {
            StartCoroutine(LoadWait());
            // Cleared right after starting, so the trigger fires once per request.
            Transitie = false;
            return;
        }
        if (TestAnimatie == true)
        {
            StartCoroutine(LoadWait());
            TestAnimatie = false;
        }
    }



    public void onFadeComplete()
    {
        SceneManager.LoadScene(sceneName);
    }

    IEnumerator LoadWait()
    {
        TransitionAnim.SetTrigger("Start");
        yield return new WaitForSeconds(1.5f);
    }
}
