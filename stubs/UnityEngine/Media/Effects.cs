// Stand-in for UnityEngine's ParticleSystem and Animator: play state and clocks are kept, nothing is drawn.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        float m_time;
        float m_playedFrom;
        bool m_playing;
        bool m_paused;

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;

        // Playback time in seconds of scaled game time, wrapping when looping.
        public float time
        {
            get
            {
                float t = m_time + (m_playing ? Time.time - m_playedFrom : 0f);
                return loop ? t % duration : Mathf.Min(t, duration);
            }
            set
            {
                m_time = value;
                m_playedFrom = Time.time;
            }
        }

        public void Play()
        {
            if (!m_playing)
            {
                if (!m_paused)
                {
                    m_time = 0f;
                }
                m_playedFrom = Time.time;
                m_playing = true;
                m_paused = false;
            }
        }

        public void Pause()
        {
            if (m_playing)
            {
                m_time = time;
                m_playing = false;
                m_paused = true;
            }
        }

        public void Stop()
        {
            m_playing = false;
            m_paused = false;
            m_time = 0f;
        }
    }

    public struct AnimatorStateInfo
    {
        public float length;
        public float normalizedTime;
    }

    // One state at a time whose clock advances with scaled game time times speed.
    public class Animator : Behaviour
    {
        float m_speed = 1f;
        float m_normalizedTime;
        float m_lastTime;

        // Length in seconds of every state's clip.
        public float stateLength { get; set; } = 1f;

        public float speed
        {
            get { return m_speed; }
            set { Advance(); m_speed = value; }
        }

        void Advance()
        {
            if (isActiveAndEnabled)
            {
                m_normalizedTime += (Time.time - m_lastTime) * m_speed / stateLength;
            }
            m_lastTime = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Advance();
            return new AnimatorStateInfo { length = stateLength, normalizedTime = m_normalizedTime };
        }
    }
}
