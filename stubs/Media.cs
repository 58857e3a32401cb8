// Stand-in for Unity: animators, sound and the UI the scripts drive. Clips are blank placeholders
// with a name and a length; nothing is drawn or heard, the host reads these parts instead.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>
        /// Every trigger set, in order, and the last value of each bool, for the host.
        /// </summary>
        public readonly List<string> triggers = new List<string>();
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        string eventTrigger;
        float eventSeconds;
        string eventMethod;
        Coroutine eventRun;

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            if (name == eventTrigger && (eventRun == null || eventRun.done))
            {
                eventRun = Engine.Run(this, AnimationEvent());
            }
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        /// <summary>
        /// An animation event, for the host: when trigger is set, after seconds the scripts on this
        /// object get method. Setting the trigger again while it runs does not start it again.
        /// </summary>
        public void AddEvent(string trigger, float seconds, string method)
        {
            eventTrigger = trigger;
            eventSeconds = seconds;
            eventMethod = method;
        }

        IEnumerator AnimationEvent()
        {
            yield return new WaitForSeconds(eventSeconds);
            gameObject.Send(eventMethod);
        }
    }

    public class AudioClip : Object
    {
        public readonly float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Every source that started to play, in order, for the host.
        /// </summary>
        public static readonly List<AudioSource> started = new List<AudioSource>();

        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        public bool loop;

        bool playing;
        float playedAt;

        /// <summary>
        /// True after Play until Stop or, unless it loops, until the clip's length has passed.
        /// </summary>
        public bool isPlaying
        {
            get { return playing && clip != null && (loop || Time.time - playedAt < clip.length); }
        }

        public void Play()
        {
            playing = true;
            playedAt = Time.time;
            started.Add(this);
        }

        public void Stop()
        {
            playing = false;
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool blocksRaycasts = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
        public Color color = new Color(1, 1, 1);
        public FontStyle fontStyle;
        public int fontSize = 14;
    }
}
