// Stand-in for Unity's ParticleSystem: no particles; it keeps whether it plays. A system that does not loop
// stops by itself when its duration has passed, as its particles would die.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool m_playing = true;
        float m_startTime = Time.time;
        public float duration = 5f;
        public bool loop = true;

        public bool isPlaying { get { return m_playing && (loop || Time.time - m_startTime < duration); } }
        public void Play() { m_playing = true; m_startTime = Time.time; }
        public void Stop() { m_playing = false; }
        public bool IsAlive() { return isPlaying; }
    }
}
