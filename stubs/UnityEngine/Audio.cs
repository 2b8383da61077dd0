// Stand-in for Unity's audio: AudioClip, AudioSource and AudioRolloffMode. Nothing sounds here; a source keeps its
// settings and whether it is playing: a looping one until stopped, another for its clip's length (a placeholder clip
// from Resources is empty: it ends with the frame it started in).
namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class AudioSource : Behaviour
    {
        bool m_playing;
        float m_startTime;
        public AudioClip clip;
        public bool loop;
        public float dopplerLevel = 1f, spatialBlend, spread, minDistance = 1f, maxDistance = 500f;
        public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;

        public bool isPlaying { get { return m_playing && clip != null && (loop || Time.time - m_startTime <= clip.length); } }
        public void Play() { m_playing = true; m_startTime = Time.time; }
        public void Stop() { m_playing = false; }
    }
}
