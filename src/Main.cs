using UnityEngine;

/// <summary>
/// Frame counter of the start scene (a component beside MainGame). FPS is the number of frames
/// per real second, measured over half-second spans; StateGameEditor shows it.
/// </summary>
public class Main : MonoBehaviour
{
    public static float FPS;

    float m_spanStart;
    int m_frames;

    void Update()
    {
        ++m_frames;
        float span = Time.realtimeSinceStartup - m_spanStart;
        if (span >= 0.5f)
        {
            FPS = m_frames / span;
            m_frames = 0;
            m_spanStart = Time.realtimeSinceStartup;
        }
    }
}
