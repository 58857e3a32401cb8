/*
 * Keeps one scene-wide sound player: the first instance to wake claims the static Instance and
 * gives each Sound entry its own AudioSource set from that entry's clip, volume, pitch and loop,
 * and Play then finds an entry by name and starts its source.
 */
using System;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public Sound[] clips;

    public static AudioManager Instance;

    void Awake()
    {

        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            // A later copy removes its own object and returns before any AudioSources are added.
            Destroy(gameObject);
            return;
        }

        foreach (Sound s in clips)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;

            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
        }

    }

    public void Play(string name)
    {
        Sound s = Array.Find(clips, sound => sound.name == name);

        if (s == null)
        {
            Debug.LogWarning("sound " + name + " not found!");
            return;
        }

        s.source.Play();
    }

}
