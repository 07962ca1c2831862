using UnityEngine;

/// <summary>
/// On a camera: distances beyond which the objects of each layer are not drawn. The latest
/// enabled instance is `current`. DistanceScale is added to every set distance. While cull
/// distance is off (login screen) every layer is drawn at any distance.
/// </summary>
public class CameraLayerCullSettings : MonoBehaviour
{
    public static CameraLayerCullSettings current;

    static bool s_enableCullDistance = true;

    /// <summary>
    /// Per layer (32); 0 means the camera's far plane.
    /// </summary>
    public float[] m_layerCullDistances = new float[32];

    float m_distanceScale = 0f;

    public float DistanceScale
    {
        get { return m_distanceScale; }
        set
        {
            m_distanceScale = value;
            Apply();
        }
    }

    public static void EnableCullDistance(bool enable)
    {
        s_enableCullDistance = enable;
        if (current != null)
        {
            current.Apply();
        }
    }

    void OnEnable()
    {
        current = this;
        Apply();
    }

    void OnDisable()
    {
        if (current == this)
        {
            current = null;
        }
    }

    void Apply()
    {
        Camera cam = GetComponent<Camera>();
        if (cam == null)
        {
            return;
        }
        float[] distances = new float[32];
        if (s_enableCullDistance)
        {
            for (int i = 0; i < distances.Length && i < m_layerCullDistances.Length; i++)
            {
                if (m_layerCullDistances[i] > 0)
                {
                    distances[i] = Mathf.Max(0.01f, m_layerCullDistances[i] + m_distanceScale);
                }
            }
        }
        cam.layerCullDistances = distances;
    }
}
