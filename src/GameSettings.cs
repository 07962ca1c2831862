using UnityEngine;

/// <summary>
/// The player's graphics and camera choices. Camera configs are classes, so a config taken out
/// of m_cameraConfigs and changed stays changed.
/// </summary>
public class GameSettings
{
    public class CameraConfig
    {
        public float CameraDistance;
        public float MaxDistance;

        public CameraConfig(float distance, float maxDistance)
        {
            CameraDistance = distance;
            MaxDistance = maxDistance;
        }
    }

    static GameSettings s_singleton = new GameSettings();

    public static GameSettings Singleton
    {
        get { return s_singleton; }
    }

    public CameraConfig[] m_cameraConfigs = new CameraConfig[] { new CameraConfig(8f, 12f) };
    public int m_cameraCfgIndex = 0;

    /// <summary>
    /// Euler angles of the camera when it is placed behind an actor.
    /// </summary>
    public Vector3 CameraRotate = new Vector3(30f, 0f, 0f);

    public bool m_cfgCameraAutoFollow = true;
    public bool m_cfgEnableSuperPostEffect = false;
    public int m_cfgBloomLevel = 1;

    /// <summary>
    /// The distance of the chosen camera config.
    /// </summary>
    public float CameraDistance
    {
        get { return m_cameraConfigs[m_cameraCfgIndex].CameraDistance; }
        set { m_cameraConfigs[m_cameraCfgIndex].CameraDistance = value; }
    }
}
