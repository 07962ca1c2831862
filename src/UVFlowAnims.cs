/*
 * Scrolls the "_GradientTex" offset of the first renderer found in this object or its children on
 * every frame. The offset moves vertically, horizontally, diagonally, or around a circle, at
 * m_speed per second. Update stops while m_isActive is false.
 */
using UnityEngine;

public class UVFlowAnims : MonoBehaviour
{
    public enum Flow
    {
        Vertical,
        Horizonal,
        Sideway,
        Rotation
    }

    Renderer m_renderer;
    Material m_material;

    Vector2 m_offset;
    Vector2 m_size;
    float m_angle;

    public Flow m_flowType = Flow.Vertical;

    public bool m_isActive = true;
    public float m_speed = 0.129f;

    void Start()
    {
        m_renderer = this.gameObject.GetComponentInChildren<Renderer>();
        if (m_renderer)
        {
            // renderer.material gives this renderer its own material instance, so the scroll
            // doesn't affect other objects using the same material.
            m_material = m_renderer.material;
            m_offset.x = 0;
            m_offset.y = 0;
        }
    }

    void Update()
    {
        if (m_isActive && m_material && m_material.HasProperty("_GradientTex"))
        {
            switch (m_flowType)
            {
                case Flow.Vertical:
                    {
                        // The offset grows without bound. At 0.129 per second it reaches 1.29
                        // after 10 s, which a repeating texture shows the same as 0.29.
                        m_offset.y += Time.deltaTime * m_speed;
                        break;
                    }
                case Flow.Horizonal:
                    {
                        m_offset.x += Time.deltaTime * m_speed;
                        break;
                    }
                case Flow.Sideway:
                    {
                        m_offset.x += Time.deltaTime * m_speed;
                        m_offset.y += Time.deltaTime * m_speed;
                        break;
                    }
                case Flow.Rotation:
                    {
                        // Moves the offset around a unit circle; m_speed is the angular speed in
                        // radians per second, accumulated into m_angle.
                        m_angle += Time.deltaTime * m_speed;
                        // At the default 0.129 rad/s, one full circle takes about 48.7 s.
                        m_offset.x = Mathf.Sin(m_angle);
                        m_offset.y = Mathf.Cos(m_angle);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            m_renderer.material.SetTextureOffset("_GradientTex", m_offset);
        }

    }

    public void SetActive(bool isActive)
    {
        // Ignored when Start found no material, because Update would do nothing anyway.
        if (m_material == null)
            return;

        if (m_isActive == isActive)
            return;

        m_isActive = isActive;
    }


}
