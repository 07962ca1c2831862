// Stand-in for UnityEngine's audio: AudioSource, AudioClip, AudioListener, Microphone. No sound is made;
// a playing source counts as playing until its clip's length has passed in game time (or for ever if looping
// or if the clip has no length).
using System;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }
    public enum AudioClipLoadType { DecompressOnLoad = 0, CompressedInMemory = 1, Streaming = 2 }
    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }

    public sealed class AudioClip : Object
    {
        float[] m_Data = new float[0];
        public float length { get { return frequency > 0 && channels > 0 ? (float)samples / frequency : 0f; } }
        public int samples { get; private set; }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;
        /// <summary>
        /// Always DecompressOnLoad here. The next lines also report Loaded and preloaded for every
        /// clip. In Unity these follow the clip's import settings and load progress.
        /// </summary>
        public AudioClipLoadType loadType { get { return AudioClipLoadType.DecompressOnLoad; } }
        public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }
        public bool preloadAudioData { get { return true; } }
        public bool LoadAudioData() { return true; }
        public bool UnloadAudioData() { return true; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip c = new AudioClip { m_Name = name, samples = lengthSamples, channels = channels, frequency = frequency };
            c.m_Data = new float[Math.Max(0, lengthSamples * channels)];
            return c;
        }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream) { return Create(name, lengthSamples, channels, frequency, stream); }
        public bool SetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length && start + i < m_Data.Length; i++) m_Data[start + i] = data[i];
            return true;
        }
        public bool GetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length && start + i < m_Data.Length; i++) data[i] = m_Data[start + i];
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        double m_PlayStart = -1, m_PlayEnd = -1;
        bool m_Paused;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public bool ignoreListenerPause { get; set; }
        public bool bypassEffects { get; set; }
        public float time
        {
            get { return m_PlayStart < 0 ? 0f : (float)(Time.s_Time - m_PlayStart); }
            set { if (m_PlayStart >= 0) m_PlayStart = Time.s_Time - value; }
        }
        /// <summary>
        /// The setter does nothing, so the playback position cannot be moved by samples in this
        /// stub. In Unity, setting timeSamples seeks the source.
        /// </summary>
        public int timeSamples { get { return clip != null ? (int)(time * clip.frequency) : 0; } set { } }
        public bool isPlaying
        {
            get
            {
                if (m_PlayStart < 0 || m_Paused) return false;
                if (loop || m_PlayEnd < 0) return true;
                return Time.s_Time < m_PlayEnd;
            }
        }
        public void Play() { Start(0); }
        public void Play(ulong delay) { Start(delay / 44100.0); }
        public void PlayDelayed(float delay) { Start(delay); }
        /// <summary>
        /// The scheduled time is ignored and playback starts at once. Unity starts the source at
        /// that time on the audio DSP clock.
        /// </summary>
        public void PlayScheduled(double time) { Start(0); }
        void Start(double delay)
        {
            m_Paused = false;
            m_PlayStart = Time.s_Time + delay;
            float len = clip != null ? clip.length : 0f;
            m_PlayEnd = len > 0f ? m_PlayStart + len / Math.Max(0.01f, Math.Abs(pitch)) : -1;
        }
        /// <summary>
        /// One-shot playback does nothing in this stub. In Unity the clip is played on this source.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_PlayStart = -1; m_Paused = false; }
        public void Pause() { if (m_PlayStart >= 0) m_Paused = true; }
        public void UnPause() { m_Paused = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed class Microphone
    {
        public static string[] devices { get { return new string[0]; } }
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) { return null; }
        public static void End(string deviceName) { }
        public static bool IsRecording(string deviceName) { return false; }
        public static int GetPosition(string deviceName) { return 0; }
    }
}
