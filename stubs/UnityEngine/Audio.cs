// Stand-in for the Unity engine's audio (not the engine itself): clips hold interleaved floats and
// a source plays one clip on the frame clock. Nothing is sent to a sound device.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float[] data;
        public int channels { get; private set; }
        public int frequency { get; private set; }

        /// <summary>Frames per channel.</summary>
        public int samples => data.Length / channels;
        public float length => (float)samples / frequency;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
        }

        /// <summary>Fills data with interleaved floats from the given frame on.</summary>
        public bool GetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            Array.Copy(this.data, start, data, 0, Math.Min(data.Length, this.data.Length - start));
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            Array.Copy(data, 0, this.data, start, Math.Min(data.Length, this.data.Length - start));
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public float time { get; private set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            time = 0f;
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
            time = 0f;
        }

        internal void Advance(float dt)
        {
            if (!isPlaying) return;
            if (clip == null || clip.destroyed || !isActiveAndEnabled)
            {
                isPlaying = false;
                return;
            }
            time += dt;
            if (time < clip.length) return;
            if (loop && clip.length > 0) time %= clip.length;
            else Stop();
        }
    }
}
