// Stand-in for the Unity engine (not the real one): audio, animation, lights and renderers.
// Nothing is heard or shown: audio records the clips played, Animation records the clip that
// plays and keeps isPlaying true for its length. Art is not in the project: a clip is a blank
// placeholder with a name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1f;
        public AudioClip() { }
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        /// <summary>Stand-in record of the clips played, in order.</summary>
        public List<AudioClip> played = new List<AudioClip>();
        /// <summary>Stand-in record of PlayClipAtPoint.</summary>
        public static readonly List<AudioClip> playedAtPoint = new List<AudioClip>();

        internal override void OnCloned() => played = new List<AudioClip>();
        public void Play() => played.Add(clip);
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
        public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => playedAtPoint.Add(clip);
    }

    public class Animation : Behaviour
    {
        /// <summary>Stand-in: clip lengths in seconds by name, 1 s unless set.</summary>
        public Dictionary<string, float> lengths = new Dictionary<string, float>();
        /// <summary>Stand-in record of the clips started, in order.</summary>
        public List<string> played = new List<string>();
        public string playing;
        float startedAt;

        internal override void OnCloned() { lengths = new Dictionary<string, float>(lengths); played = new List<string>(); }
        public bool isPlaying => playing != null && Time.time - startedAt < (lengths.TryGetValue(playing, out float l) ? l : 1f);
        public bool Play(string animation) { playing = animation; startedAt = Time.time; played.Add(animation); return true; }
        public void CrossFade(string animation) { if (playing != animation || !isPlaying) Play(animation); }
        public void Rewind(string name) { if (playing == name) startedAt = Time.time; }
        public void Stop(string name) { if (playing == name) playing = null; }
        public void Stop() => playing = null;
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public Color color = Color.white;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Behaviour
    {
        public Material material = new Material();
        internal override void OnCloned() => material = new Material { color = material.color };
    }

    public class ParticleRenderer : Renderer { }
}
