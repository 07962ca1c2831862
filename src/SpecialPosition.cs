/*
 * On every enable, reparents this object under a UI layer root or the main camera's transform and
 * then applies the configured local position and scale. isAttached records whether a parent was
 * found.
 */
using UnityEngine;

public class SpecialPosition : MonoBehaviour
{
    public enum PosType
    {
        UI = 1,
        CameraFront
    }

    public PosType m_SpecialPos;
    public UIManager.LayerID m_uiLayerID;

    bool isAttached;

    public Vector3 m_localPosition;
    public Vector3 m_localScale = Vector3.one;

    void OnEnable()
    {
        isAttached = AttachTo();
    }

    public bool AttachTo()
    {
        Transform _trans = null;
        if (m_SpecialPos == PosType.UI)
        {
            if (UIManager.Singleton != null)
            {
                _trans = UIManager.Singleton.GetLayerRoot(m_uiLayerID);
            }
        }
        else if (m_SpecialPos == PosType.CameraFront)
        {
            if (MainGame.Singleton != null && MainGame.Singleton.CameraControl != null && MainGame.Singleton.CameraControl.MainCamera != null)
            {
                _trans = MainGame.Singleton.CameraControl.MainCamera.transform;
            }
        }

        if (_trans != null)
        {
            // Setting parent keeps the world position, so the local position and scale are
            // overwritten right after.
            transform.parent = _trans;
            transform.localPosition = m_localPosition;
            transform.localScale = m_localScale;
            return true;
        }
        // When no target is available, the object stays where it was.
        return false;
    }
}
