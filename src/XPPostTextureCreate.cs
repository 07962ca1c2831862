using UnityEngine;

/// <summary>
/// On the main camera: the post effect that copies the rendered scene into a texture for
/// refraction and glow. EnableSceneCopyTextureBlur blurs that copy while a full-screen window
/// shows the scene through glass (ShowUISceneGlass).
/// </summary>
public class XPPostTextureCreate : MonoBehaviour
{
    public bool m_sceneCopyTextureBlur = false;

    public void EnableSceneCopyTextureBlur(bool enable)
    {
        m_sceneCopyTextureBlur = enable;
    }
}
