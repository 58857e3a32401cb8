/*
 * Builds the one scene in code: a player whose camera child carries the raycaster, the UI Text
 * objects, the fade and dialogue objects with their fields wired to each other, and a ring of
 * things around the player. Other scripts and Program reach these objects by name or tag, so those
 * names must stay as they are. Scripts get Awake and Start only in the next frame, so every field
 * set here is in place before they run. Program calls Build at start and again after each scene
 * load has removed everything.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Builds the one scene, as Unity's scene file and inspector would: the objects the scripts look up
/// and the fields the inspector sets. Every scene name gets this same scene.
/// </summary>
public static class Scene
{
    /// <summary>
    /// What the player can look at, name and tag. Thing i stands 3 units away, at eye height, at
    /// (i + 1) * 15 degrees to the right of the player's first facing, which is empty.
    /// </summary>
    public static readonly string[][] Things =
    {
        new[] { "Utsubyō", "persoon" }, new[] { "Henk", "persoon" }, new[] { "Kyoji", "persoon" },
        new[] { "Yasai", "persoon" }, new[] { "Ese-sha", "persoon" }, new[] { "Father", "persoon" },
        new[] { "Dad", "persoon" }, new[] { "Kojo", "persoon" }, new[] { "Kikai", "persoon" },
        new[] { "distracted man", "persoon" }, new[] { "post box", "persoon" }, new[] { "visitor", "visitor" },
        new[] { "shopkeeper", "shopkeeper" }, new[] { "businessman", "businessboi" }, new[] { "Uniform", "pickUp" },
        new[] { "lift", "Untagged" }, new[] { "InterndialoogStart", "Intern" }, new[] { "LeftPls", "Intern" },
        new[] { "jacket", "Intern" }, new[] { "MensenHaat", "Intern" }, new[] { "LichtFrustratie", "Intern" },
        new[] { "Discussie", "Intern" }
    };

    /// <summary>
    /// Thing 0 is at 15 degrees and thing 21, the last, at 330, so the facings 0 and 345 stay
    /// empty. A radius of 0.6 at distance 3 covers about 11.5 degrees either side, so the first
    /// facing hits nothing.
    /// </summary>
    public static float Angle(int thing)
    {
        return (thing + 1) * 15;
    }

    public static void Build()
    {
        // Tagged Player for tag lookups; Program finds it by the name Speler instead.
        GameObject speler = new GameObject("Speler") { tag = "Player" };
        speler.AddComponent<Rigidbody>();
        speler.AddComponent<SphereCollider>();
        speler.AddComponent<RigidbodyFirstPersonController>();
        speler.AddComponent<PlayerController>();
        speler.AddComponent<TransformFollower>();
        collisionGesprek gesprek = speler.AddComponent<collisionGesprek>();

        // The camera sits at the player's centre, inside its collider, so its ray never hits the player.
        GameObject camera = new GameObject("MainCamera");
        // Parented so that the camera's position and rotation follow the player through
        // Transform's parent chain.
        camera.transform.parent = speler.transform;
        camera.AddComponent<Camera>();
        RayPoiint rayPoiint = camera.AddComponent<RayPoiint>();
        camera.AddComponent<RotwCam>();
        // Its Text is a separate object, also named Conversaties, which Program.Screen reads.
        camera.AddComponent<Conversaties>().interText = NewText("Conversaties");

        // These names are the labels Program.Screen passes to GameObject.Find, so renaming one
        // breaks that lookup.
        Text prompt = NewText("prompt");
        Text name = NewText("name");
        Text line = NewText("line");
        Text hint = NewText("hint");
        Text objectiveTitle = NewText("objective title");
        Text objective = NewText("objective");

        GameObject fade = new GameObject("fade");
        LevelChanger levelChanger = fade.AddComponent<LevelChanger>();
        // The animator sits on the same object as LevelChanger because an animation event reaches
        // only the scripts on the animator's own object; setting Start calls onFadeComplete one
        // second later.
        levelChanger.TransitionAnim = fade.AddComponent<Animator>();
        // The fade clip's event.
        levelChanger.TransitionAnim.AddEvent("Start", 1, "onFadeComplete");

        GameObject manager = new GameObject("DialogueManager");
        DialogueManager dialogueManager = manager.AddComponent<DialogueManager>();
        DialougeTrigger trigger = manager.AddComponent<DialougeTrigger>();
        updateDialouge update = manager.AddComponent<updateDialouge>();
        // All dialogue scripts share one object. Each sound gets its own AudioSource below, so one
        // source's isPlaying does not depend on another's.
        update.VR1 = manager.AddComponent<dialoogVR1>();

        dialogueManager.DialogText = line;
        dialogueManager.Name = name;
        dialogueManager.interText = prompt;
        dialogueManager.textSpeed = 0.017f;

        trigger.interText = prompt;
        trigger.dialouge = update;
        trigger.dialogueManager = dialogueManager;
        trigger.verderHint = hint;
        trigger.transition = levelChanger;
        // Clip lengths are in seconds and set how long isPlaying stays true after Play: the talk
        // source reads as playing for 2 seconds.
        trigger.TalkingSound = new AudioClip("talk", 2);
        trigger.TalkSoundSource = manager.AddComponent<AudioSource>();
        trigger.LiftSound = new AudioClip("lift", 3);
        trigger.LiftSoundSource = manager.AddComponent<AudioSource>();
        trigger.objectivetitle = objectiveTitle;
        trigger.objective = objective;

        update.dialougeTrigger = trigger;
        update.personName = name;
        update.verderHint = hint;
        update.dialogueText = line;
        update.ObjectiveTitle = objectiveTitle;
        update.objective = objective;
        update.dialougeManager = dialogueManager;
        update.transition = levelChanger;
        update.papaboos = manager.AddComponent<AudioSource>();
        update.papaboosgeluid = new AudioClip("papaboos", 2);
        update.objectiveSource = manager.AddComponent<AudioSource>();
        update.objectiveGeluid = new AudioClip("objective", 1.5f);
        update.bleepSource = manager.AddComponent<AudioSource>();
        update.bleepGeluid = new AudioClip("bleep", 1);
        update.ErrorGeluid = new AudioClip("error", 1);

        gesprek.interText = prompt;
        gesprek.dialouge = update;
        gesprek.dialogueManager = dialogueManager;
        gesprek.verderHint = hint;

        // Its CanvasGroup starts at alpha 1, which Program.Screen reports as shown.
        GameObject box = new GameObject("DialoogBox");
        box.AddComponent<CanvasGroup>();
        box.AddComponent<HideShow>();

        Pointer pointer = new GameObject("crosshair").AddComponent<Pointer>();
        // Active and Inactive are two CanvasGroups on one object; GetComponent<CanvasGroup> on it
        // would return Active, the one added first.
        pointer.Active = pointer.gameObject.AddComponent<CanvasGroup>();
        pointer.Inactive = pointer.gameObject.AddComponent<CanvasGroup>();
        rayPoiint.interText = prompt;
        rayPoiint.pointer = pointer;

        GameObject controlIntro = new GameObject("ControlIntro");
        controlIntro.AddComponent<ControlFadeout>().ControlFade = controlIntro.AddComponent<Animator>();

        new GameObject("HideMouse").AddComponent<HideMouse>();
        // Placed 10 units straight along the player's first facing: At(0, 10) is (0, 0, 10).
        new GameObject("discussieRichting").transform.position = At(0, 10);

        for (int i = 0; i < Things.Length; i++)
        {
            GameObject thing = new GameObject(Things[i][0]) { tag = Things[i][1] };
            thing.transform.position = At(Angle(i), 3);
            SphereCollider collider = thing.AddComponent<SphereCollider>();
            collider.radius = 0.6f;
            // Only the six Intern-tagged things get trigger colliders; the rest are solid.
            collider.isTrigger = thing.tag == "Intern";
        }
        // Added after the loop, since Yasai exists only once the loop has made it.
        update.yasai = GameObject.Find("Yasai").AddComponent<Animator>();
    }

    static Text NewText(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    /// <summary>
    /// Degrees turn from +z toward +x at eye height, y = 0: At(90, 3) gives about (3, 0, 0).
    /// </summary>
    static Vector3 At(float degrees, float distance)
    {
        double radians = degrees * Math.PI / 180;
        return new Vector3((float)Math.Sin(radians) * distance, 0, (float)Math.Cos(radians) * distance);
    }
}
