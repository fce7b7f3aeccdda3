// Stand-ins for the engine's audio: AudioClip keeps a real sample buffer, AudioSource keeps what
// is set on it and plays a clip for the clip's length in game time (no sound), and Microphone
// offers one device that records silence at the game-time rate.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        private float[] m_Data = new float[0];

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        internal AudioClip() { } // for the resources loader's art placeholders

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
        {
            return new AudioClip
            {
                name = name, samples = lengthSamples, channels = channels, frequency = frequency,
                m_Data = new float[lengthSamples * channels]
            };
        }

        // offsets are in samples; reading and writing wrap round the clip's end, as in the engine
        public bool GetData(float[] data, int offsetSamples)
        {
            Copy(data, offsetSamples, false);
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            Copy(data, offsetSamples, true);
            return true;
        }

        private void Copy(float[] data, int offsetSamples, bool write)
        {
            if (offsetSamples < 0 || offsetSamples >= samples)
                throw new ArgumentOutOfRangeException("offsetSamples", "offset " + offsetSamples + " is outside the clip (" + samples + " samples)");
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length; i++)
            {
                int j = (start + i) % m_Data.Length;
                if (write)
                    m_Data[j] = data[i];
                else
                    data[i] = m_Data[j];
            }
        }
    }

    public class AudioSource : Behaviour
    {
        private bool m_Playing;
        private float m_StartTime;
        private int m_StartSample;

        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        public void Play()
        {
            m_Playing = true;
            m_StartTime = Time.time;
            m_StartSample = 0;
        }

        public void Stop() { m_Playing = false; }

        public int timeSamples
        {
            set
            {
                m_StartSample = value;
                m_StartTime = Time.time;
            }
        }

        // a clip that does not loop stops at its end
        public bool isPlaying
        {
            get
            {
                if (m_Playing && !loop && clip != null && m_StartSample + (Time.time - m_StartTime) * clip.frequency >= clip.samples)
                    m_Playing = false;
                return m_Playing;
            }
        }
    }

    public static class Microphone
    {
        private static readonly string[] s_Devices = { "Microphone" };
        private static AudioClip s_Clip;
        private static bool s_Loop;
        private static float s_StartTime;

        public static string[] devices { get { return (string[])s_Devices.Clone(); } }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false, false);
            s_Loop = loop;
            s_StartTime = Time.time;
            return s_Clip;
        }

        public static bool IsRecording(string deviceName)
        {
            return s_Clip != null && (s_Loop || Recorded() < s_Clip.samples);
        }

        // the write head in the clip
        public static int GetPosition(string deviceName)
        {
            if (s_Clip == null)
                return 0;
            long n = Recorded();
            return s_Loop ? (int)(n % s_Clip.samples) : (int)Math.Min(n, s_Clip.samples);
        }

        public static void End(string deviceName) { s_Clip = null; }
        internal static void Reset() { s_Clip = null; } // for EngineHost.Reset

        private static long Recorded() { return (long)((Time.time - s_StartTime) * s_Clip.frequency); }
    }
}
