using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

// The stand-in's world is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a fresh scene, built by the start's own method, with the controls panel closed,
/// and checks what the player would see or hear.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Pressing E here is what turns the controls on; a test that needs the start state calls Fresh
    /// again itself.
    /// </summary>
    public GameTests()
    {
        Fresh();
        Press("e");
    }

    /// <summary>
    /// Clear runs first so objects from an earlier test do not linger; the scene loader is pointed
    /// at the same builder, so a scene change inside a test rebuilds this scene. One frame runs so
    /// the scripts have had a frame before any input.
    /// </summary>
    static void Fresh()
    {
        Engine.Clear();
        Engine.sceneLoader = scene => Scene.Build();
        Scene.Build();
        Frames(1);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// Six held frames give scripts time to see the key down; the trailing frames let typing, fades
    /// and sounds move on. A test lowers frames to catch something part-way, as the lift test does
    /// with 10.
    /// </summary>
    static void Press(string key, int frames = 60)
    {
        Input.PressKey(key);
        Frames(6);
        Input.ReleaseKey(key);
        Frames(frames);
    }

    /// <summary>
    /// What the scripts log to the console while act runs.
    /// </summary>
    static string Logged(Action act)
    {
        // The previous writer is put back in finally, so a throwing act cannot leave later output
        // going into this log; the exception still propagates.
        TextWriter console = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            act();
        }
        finally
        {
            Console.SetError(console);
        }
        return log.ToString();
    }

    /// <summary>
    /// The axis goes back to zero so the movement or turn stops; full Vertical for 60 frames moves
    /// the player one unit.
    /// </summary>
    static void Hold(string axis, float value, int frames)
    {
        Input.SetAxis(axis, value);
        Frames(frames);
        Input.SetAxis(axis, 0);
    }

    static void Face(string name)
    {
        // Only x and z count, so the height of the target makes no difference to the turn.
        Vector3 to = GameObject.Find(name).transform.position - Player.position;
        Vector3 forward = Player.forward;
        // Turns by the yaw difference in degrees in one frame of Mouse X, which the walk test
        // shows turns by that many degrees. Example: facing +z gives atan2(0, 1) = 0, a target on
        // +x gives atan2(1, 0) = π/2, so the value is 90. The extra frame lets the camera's ray
        // reach the new target.
        Hold("Mouse X", (float)((Math.Atan2(to.x, to.z) - Math.Atan2(forward.x, forward.z)) * 180 / Math.PI), 1);
        Frames(1);
    }

    static Text Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>();
    }

    static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static Transform Player
    {
        get { return GameObject.Find("Speler").transform; }
    }

    static bool Controls
    {
        get { return Get<RigidbodyFirstPersonController>("Speler").enabled; }
    }

    /// <summary>
    /// Alpha 1 means the dialogue box is shown, 0 that it is hidden.
    /// </summary>
    static float Box
    {
        get { return Get<CanvasGroup>("DialoogBox").alpha; }
    }

    static string Line
    {
        get { return Text("line").text; }
    }

    [Fact]
    public void StartHidesTheCursorAndKeepsTheControlsOffUntilEIsReleased()
    {
        // Fresh undoes the constructor's E press. With E held for five frames the controls stay
        // off; they come on one frame after release, together with the EPress trigger.
        Fresh();
        Frames(30);
        Assert.False(Cursor.visible);
        Input.PressKey("e");
        Frames(5);
        Assert.False(Controls);
        Input.ReleaseKey("e");
        Frames(1);
        Assert.True(Controls);
        Assert.Contains("EPress", Get<Animator>("ControlIntro").triggers);
    }

    [Fact]
    public void WalkStrafeTurnAndTiltMoveThePlayerAndTheCamera()
    {
        // 60 frames at full input move one unit along each axis; Mouse X of 90 turns forward onto
        // +x, and Mouse Y of 30 tilts the camera so forward.y is sin 30° = 0.5.
        Hold("Vertical", 1, 60);
        Hold("Horizontal", 1, 60);
        Assert.Equal(1f, Player.position.z, 2);
        Assert.Equal(1f, Player.position.x, 2);
        Hold("Mouse X", 90, 1);
        Assert.Equal(1f, Player.forward.x, 3);
        Hold("Mouse Y", 30, 1);
        Assert.Equal(0.5f, GameObject.Find("MainCamera").transform.forward.y, 3);
    }

    [Fact]
    public void LookingAtAThingPromptsAndLightsTheCrosshairUntilLookingAway()
    {
        // Each pair is an object name and the prompt expected while facing it, with the
        // crosshair's active image at alpha 1; facing discussieRichting counts as looking away.
        string[][] prompts =
        {
            new[] { "Yasai", "[E] Talk to Yasai" }, new[] { "post box", "[E] Interact with post box" },
            new[] { "businessman", "[E] Talk to businessman" }, new[] { "Uniform", "[E] Pick up Uniform" },
            new[] { "lift", "[E] Use lift" }
        };
        foreach (string[] prompt in prompts)
        {
            Face(prompt[0]);
            Assert.Equal(prompt[1], Text("prompt").text);
            Assert.Equal(1, Get<Pointer>("crosshair").Active.alpha);
        }
        Face("discussieRichting");
        Assert.Equal(string.Empty, Text("prompt").text);
        Assert.Equal(0, Get<Pointer>("crosshair").Active.alpha);
    }

    [Fact]
    public void ATalkShowsTypesAdvancesAndEndsCountingDownToZero()
    {
        Face("Henk");
        Press("e");
        Assert.Equal(1, Box);
        Assert.Equal("Henk", Text("name").text);
        Assert.Equal("Henk is back babyyyy", Line);
        Assert.Equal("Press E to continue >>", Text("hint").text);
        Assert.True(Get<DialougeTrigger>("DialogueManager").TalkSoundSource.isPlaying);
        Assert.False(Controls);
        // The counter reads 2 while Henk's first line shows and 0 once the talk has ended, after
        // which Henk's object is gone and the controls are back.
        Assert.Equal(2, Get<DialogueManager>("DialogueManager").sentenceCounter);
        Press("e");
        Assert.Equal("I don't feel so good...", Line);
        Press("e");
        Assert.Equal(0, Get<DialogueManager>("DialogueManager").sentenceCounter);
        Assert.Equal(0, Box);
        Assert.True(Controls);
        Assert.Null(GameObject.Find("Henk"));
    }

    [Theory]
    [InlineData("q", "Yeah I did")]
    [InlineData("w", "No? What’s going on")]
    public void YasaisAnswerOpensItsBranchWhichPlaysPapaboosOnceAndFadesToHuis(string answer, string first)
    {
        Face("Yasai");
        for (int i = 0; i < 4; i++)
        {
            Press("e");
        }
        // Four presses reach the question; output is captured while the answer is pressed, so an
        // exception written while the branch opens fails the test. Six more presses end the branch
        // and 30 frames let the fade finish.
        Assert.DoesNotContain("Exception", Logged(() => Press(answer)));
        Assert.StartsWith(first, Line);
        for (int i = 0; i < 6; i++)
        {
            Press("e");
        }
        Frames(30);
        Assert.Equal(1, AudioSource.started.Count(s => s.clip.name == "papaboos"));
        Assert.Equal("huis", SceneManager.lastLoaded);
    }

    [Fact]
    public void UtsubyosQuestionIgnoresEAndWOpensItsBranch()
    {
        Face("Utsubyō");
        for (int i = 0; i < 3; i++)
        {
            Press("e");
        }
        // By this press the question is showing; the checks show E leaves it there with the
        // counter at 1, and only W moves on.
        Press("e");
        Assert.Equal("Q. Zelfde\nW. *sarcasme*", Line);
        Assert.Equal(1, Get<DialogueManager>("DialogueManager").sentenceCounter);
        Press("w");
        Assert.Equal("super interessant man", Line);
    }

    [Fact]
    public void AVisitorAndAShopkeeperSayOneOfTheirLines()
    {
        Face("visitor");
        Press("e");
        // Contains with a predicate passes when any listed opening is a prefix of the line, since
        // the speaker may say any one of several lines.
        Assert.Contains(new[] { "Man, the sushi", "You’ve got to see", "Ah man, I already", "Sure is crowded" }, Line.StartsWith);
        Press("e");
        Face("shopkeeper");
        Press("e");
        Assert.Contains(new[] { "You’ve never had", "BUY YOUR", "Ooh man", "I assure you" }, Line.StartsWith);
    }

    [Fact]
    public void HoldingEOnTheUniformPicksItUpOnceAndSetsGoOutside()
    {
        Face("Uniform");
        // E is held for 90 frames; one start of the talk sound shows that holding the key picks
        // the uniform up and starts its line just once.
        Input.PressKey("e");
        Frames(90);
        Input.ReleaseKey("e");
        Frames(1);
        Assert.Null(GameObject.Find("Uniform"));
        Assert.Equal("Why did I have to be replaced…", Line);
        Assert.Equal(1, AudioSource.started.Count(s => s.clip.name == "talk"));
        Assert.Equal("Go outside", Text("objective").text);
    }

    [Fact]
    public void WalkingIntoAThoughtZoneStartsItsMonologueWhereverThePlayerLooks()
    {
        Face("InterndialoogStart");
        // 120 frames at full input walk two units into the zone, which removes its object. Turning
        // 90 degrees away before pressing E shows the monologue goes on without looking at
        // anything.
        Hold("Vertical", 1, 120);
        Assert.Equal(1, Box);
        Assert.Null(GameObject.Find("InterndialoogStart"));
        Hold("Mouse X", 90, 1);
        Press("e");
        Press("e");
        Assert.Equal("Meet up with Yasai", Text("objective title").text);
    }

    [Fact]
    public void TheDialogueManagerKeepsTheNameForAThoughtZone()
    {
        Face("LeftPls");
        Input.SetAxis("Vertical", 1);
        // Walks until the camera script reports a dialogue, giving up after 200 frames, then
        // checks the name shown.
        for (int i = 0; i < 200 && !Get<RayPoiint>("MainCamera").Dialoog; i++)
        {
            Frames(1);
        }
        Assert.Equal("You", Text("name").text);
    }

    [Fact]
    public void DiscussieTurnsThePlayerTowardDiscussieRichting()
    {
        Face("Discussie");
        Hold("Vertical", 1, 120);
        Vector3 to = GameObject.Find("discussieRichting").transform.position - Player.position;
        // Dot product over distance is the cosine of the angle between forward and the way to
        // discussieRichting, so 1 means facing it.
        Assert.Equal(1f, Vector3.Dot(Player.forward, to) / to.magnitude, 3);
        Assert.Equal("Kojo", Text("name").text);
    }

    [Fact]
    public void TheLiftPlaysItsSoundClearsTheObjectiveAndFadesToStad()
    {
        // The objective is set by hand so the lift can be seen clearing it; only 10 trailing
        // frames keep the lift sound still playing, and 60 more let the fade reach stad.
        Text("objective").text = "Go outside";
        Face("lift");
        Press("e", 10);
        Assert.True(Get<DialougeTrigger>("DialogueManager").LiftSoundSource.isPlaying);
        Assert.Equal(string.Empty, Text("objective").text);
        Frames(60);
        Assert.Equal("stad", SceneManager.lastLoaded);
    }

    [Fact]
    public void TheErrandRunsFromThePostBoxToEndGame()
    {
        Face("businessman");
        Press("e");
        Assert.StartsWith("(I'd rather avoid", Line);
        Press("e");
        Face("post box");
        // Twelve presses run the post box talk through to the Look for help objective; before this
        // the businessman gives only an aside.
        for (int i = 0; i < 12; i++)
        {
            Press("e");
        }
        Assert.Equal("Look for help", Text("objective").text);
        Face("businessman");
        Press("e");
        Assert.Equal("S-sir?", Line);
        for (int i = 0; i < 3; i++)
        {
            Press("e");
        }
        Face("distracted man");
        for (int i = 0; i < 4; i++)
        {
            Press("e");
        }
        Assert.Equal("Go home", Text("objective").text);
        Press("e");
        // The last press ends the talk with no scene loaded yet; the load to end game comes after
        // a delay, within 300 frames.
        Assert.Null(SceneManager.lastLoaded);
        Frames(300);
        Assert.Equal("end game", SceneManager.lastLoaded);
    }

    [Fact]
    public void FatherAndYouTakeTurnsAndFineIsSlowedBeforeTheUniformObjective()
    {
        Face("Father");
        Press("e");
        Assert.Equal("Father", Text("name").text);
        Press("e");
        Assert.Equal("You", Text("name").text);
        Assert.Equal(new Color(0.6f, 0.6f, 0), Text("name").color);
        Assert.Equal(FontStyle.Bold, Text("name").fontStyle);
        for (int i = 0; i < 4; i++)
        {
            Press("e");
        }
        // Six presses in, textSpeed is still 0.05; it reads 0.2 after two more presses, the second
        // with only 30 trailing frames, and 60 frames more reach the uniform objective.
        Assert.Equal(0.05f, Get<DialogueManager>("DialogueManager").textSpeed);
        Press("e");
        Press("e", 30);
        Assert.Equal(0.2f, Get<DialogueManager>("DialogueManager").textSpeed);
        Frames(60);
        Assert.Equal("Pick up your uniform", Text("objective").text);
    }

    [Fact]
    public void KyojiEseshaAndKojoSayTheirLines()
    {
        string[][] lines =
        {
            new[] { "Kyoji", "Where’s my goddamn drink!" }, new[] { "Ese-sha", "Hey uh, don’t tell Kikai" },
            new[] { "Kojo", "C’mon Kikai" }
        };
        foreach (string[] line in lines)
        {
            Face(line[0]);
            Press("e");
            Assert.StartsWith(line[1], Line);
            // Presses E with one trailing frame until the camera script reports no dialogue, so
            // each talk is over before the next person is faced.
            while (Get<RayPoiint>("MainCamera").Dialoog)
            {
                Press("e", 1);
            }
        }
    }

    [Fact]
    public void ConversatiesPromptsForAPersonAndFreezesTheRotationOnE()
    {
        Face("Yasai");
        Assert.Equal("[E] Talk to Yasai", Text("Conversaties").text);
        Press("e");
        Assert.True(Get<Rigidbody>("Speler").freezeRotation);
    }

    [Fact]
    public void DialoogVR1FillsTheUpdateDialougeOnItsObject()
    {
        updateDialouge update = Get<updateDialouge>("DialogueManager");
        update.VR1.UtsubyōDialog();
        Assert.Equal(new[] { "fuck you man", "im groumpie", "the coconut man" }, update.sentences);
        // sentences is nulled so the length check proves HenkDialog filled it again.
        update.sentences = null;
        update.VR1.HenkDialog();
        Assert.Equal(3, update.sentences.Length);
    }

    [Fact]
    public void AudioManagerPlaysByNameWarnsOnAnUnknownNameAndKeepsOneInstance()
    {
        AudioManager first = new GameObject("first").AddComponent<AudioManager>();
        AudioClip theme = new AudioClip("theme", 2);
        first.clips = new[] { new Sound { name = "theme", clip = theme, volume = 0.5f, pitch = 1.5f, loop = true } };
        // One frame lets the manager set up a source for each Sound before Play, and that source
        // takes the sound's clip, volume, pitch and loop.
        Frames(1);
        first.Play("theme");
        AudioSource source = first.clips[0].source;
        Assert.True(source.isPlaying);
        Assert.Same(theme, source.clip);
        Assert.Equal(0.5f, source.volume);
        Assert.Equal(1.5f, source.pitch);
        Assert.True(source.loop);

        // Clearing the list lets the empty check show an unknown name starts nothing and only
        // writes its warning.
        AudioSource.started.Clear();
        Assert.Contains("sound missing not found!", Logged(() => first.Play("missing")));
        Assert.Empty(AudioSource.started);

        // A second manager is removed within two frames, and the first stays the instance.
        new GameObject("second").AddComponent<AudioManager>().clips = new Sound[0];
        Frames(2);
        Assert.Null(GameObject.Find("second"));
        Assert.Same(first, AudioManager.Instance);
    }
}
