using UnityEngine;

/// <summary>
/// One of AudioManager's clips; AudioManager gives it its source in Awake.
/// </summary>
[System.Serializable]
public class Sound
{
    public string name;

    public AudioClip clip;

    public float volume;
    public float pitch;

    public bool loop;

    [HideInInspector]
    public AudioSource source;
}
