// Stand-in for the Unity engine: sound and animation hold the values set on them and play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public float minDistance { get; set; } = 1;

        /// <summary>
        /// Stays true until Stop, unlike Unity, where it clears when the clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        // As in Unity, a source on an inactive object does not play.
        public void Play() { isPlaying = isActiveAndEnabled; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1;
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }

        public bool GetBool(string name)
        {
            bool value;
            bools.TryGetValue(name, out value);
            return value;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            // Any name succeeds here; Unity answers false for a name the mixer does not expose.
            return true;
        }

        public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
    }
}
