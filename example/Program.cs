/*
 * Drives the scene from standard input. Main builds it, prints where each thing stands, then
 * echoes each command line, turns it into key presses or held axes over a number of 60-per-second
 * frames, and calls Settle. Run steps frames and gathers started sounds and animator triggers into
 * events. Settle keeps stepping until the screen stops changing, then prints only the screen
 * entries that differ from the last print, and then the events. Screen reduces the UI objects to
 * label-to-text pairs, and shown keeps those pairs between prints.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Does the engine's part: builds the scene, feeds typed keys and mouse moves in, runs the frames and
/// prints what the screen shows and the speakers play. One command a line from standard input.
/// </summary>
public static class Program
{
    static readonly List<string> events = new List<string>();
    /// <summary>
    /// The screen as last printed; it starts empty, so the first Settle prints every entry.
    /// </summary>
    static Dictionary<string, string> shown = new Dictionary<string, string>();

    public static void Main()
    {
        // Engine.Frame calls this only after it has removed every object, so each LoadScene
        // rebuilds the same scene from scratch and is noted among the events.
        Engine.sceneLoader = scene =>
        {
            events.Add("scene: " + scene);
            Scene.Build();
        };
        Scene.Build();
        for (int i = 0; i < Scene.Things.Length; i++)
        {
            Console.WriteLine("map: {0} ({1}) at {2} degrees", Scene.Things[i][0], Scene.Things[i][1], Scene.Angle(i));
        }
        Settle();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            string[] words = line.Trim().Split(' ');
            float amount = 0;
            // True only for exactly two words whose second parses in the invariant culture, so
            // "walk 1.5" counts, but "walk 1,5" or a doubled space, which adds an empty word,
            // falls to unknown command.
            bool number = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out amount);
            if (words.Length == 1 && (words[0] == "e" || words[0] == "q" || words[0] == "w"))
            {
                Input.PressKey(words[0]);
                // Held for 6 frames: GetKeyDown sees the press only in the first of them, and the
                // release shows as GetKeyUp in the next frame run, which is Settle's first.
                Run(6);
                Input.ReleaseKey(words[0]);
            }
            else if (number && (words[0] == "turn" || words[0] == "tilt"))
            {
                Hold(words[0] == "turn" ? "Mouse X" : "Mouse Y", amount, 1);
            }
            else if (number && (words[0] == "walk" || words[0] == "strafe"))
            {
                // The sign of the amount becomes the axis value and its size becomes the duration:
                // "walk -2" holds Vertical at -1 for 120 frames.
                Hold(words[0] == "walk" ? "Vertical" : "Horizontal", Math.Sign(amount), Seconds(amount));
            }
            else if (number && words[0] == "wait")
            {
                Run(Seconds(amount));
            }
            else
            {
                Console.WriteLine("unknown command: " + line);
            }
            Settle();
        }
    }

    /// <summary>
    /// Frames at 60 per second, ignoring the sign: 1.25 gives 75.
    /// </summary>
    static int Seconds(float seconds)
    {
        return (int)Math.Round(Math.Abs(seconds) * 60);
    }

    static void Hold(string axis, float value, int frames)
    {
        Input.SetAxis(axis, value);
        Run(frames);
        Input.SetAxis(axis, 0);
    }

    /// <summary>
    /// Runs frames and notes each sound that starts and each animator trigger.
    /// </summary>
    static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
            events.AddRange(AudioSource.started.Select(s => "sound: " + s.clip.name));
            // Cleared after copying, so each sound is recorded once, in the frame it started.
            AudioSource.started.Clear();
            foreach (string name in new[] { "ControlIntro", "fade" })
            {
                // Looked up again each frame because a scene load inside the loop replaces these
                // objects, and a kept reference would point at the removed animator.
                Animator animator = GameObject.Find(name).GetComponent<Animator>();
                events.AddRange(animator.triggers.Select(t => "trigger: " + name + " " + t));
                animator.triggers.Clear();
            }
        }
    }

    /// <summary>
    /// Runs frames until the screen has not changed for half a second (at most 10 s), then prints
    /// what changed and what was heard.
    /// </summary>
    static void Settle()
    {
        Dictionary<string, string> screen = Screen();
        // still counts frames in a row with an unchanged screen; 30 of them is half a second, and
        // 600 frames caps the wait at 10 seconds when something keeps changing.
        for (int still = 0, frame = 0; still < 30 && frame < 600; frame++)
        {
            Run(1);
            Dictionary<string, string> next = Screen();
            // SequenceEqual compares entries in order, which works because Screen adds the same
            // keys in the same order each time.
            still = next.SequenceEqual(screen) ? still + 1 : 0;
            screen = next;
        }
        // Contains on the dictionary matches key and value together, so only entries that are new
        // or changed since the last print are written.
        foreach (KeyValuePair<string, string> item in screen.Where(item => !shown.Contains(item)))
        {
            Console.WriteLine(item.Key + ": " + item.Value);
        }
        // A repeated event prints once, in the order it first happened.
        foreach (string heard in events.Distinct())
        {
            Console.WriteLine(heard);
        }
        events.Clear();
        shown = screen;
    }

    static Dictionary<string, string> Screen()
    {
        Dictionary<string, string> screen = new Dictionary<string, string>();
        foreach (string label in new[] { "prompt", "Conversaties", "name", "line", "hint", "objective title", "objective" })
        {
            string text = GameObject.Find(label).GetComponent<Text>().text;
            screen[label] = text == string.Empty ? "(none)" : text.Replace("\n", "\\n");
        }
        foreach (string label in new[] { "name", "line" })
        {
            Text text = GameObject.Find(label).GetComponent<Text>();
            screen[label + " style"] = string.Format("size {0}, {1}, {2}", text.fontSize, text.fontStyle, text.color);
        }
        // Only an alpha of exactly 1 counts; any other value, such as one part way through a fade,
        // reads as inactive or hidden.
        screen["crosshair"] = GameObject.Find("crosshair").GetComponent<Pointer>().Active.alpha == 1 ? "active" : "inactive";
        screen["dialogue box"] = GameObject.Find("DialoogBox").GetComponent<CanvasGroup>().alpha == 1 ? "shown" : "hidden";
        screen["cursor"] = Cursor.visible ? "shown" : "hidden";
        GameObject speler = GameObject.Find("Speler");
        screen["controls"] = speler.GetComponent<RigidbodyFirstPersonController>().enabled ? "on" : "off";
        screen["rotation"] = speler.GetComponent<Rigidbody>().freezeRotation ? "frozen" : "free";
        return screen;
    }
}
