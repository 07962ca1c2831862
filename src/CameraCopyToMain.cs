using UnityEngine;

/// <summary>
/// On a scene camera (the login camera "Cameraxuanjue"): after StartPlay, the main camera takes
/// this camera's position, rotation and field of view every frame. With fadeTime above 0 the
/// main camera moves over from where it was during that many seconds and the copy then stops;
/// with fadeTime of 0 or less it follows at once and keeps following while enabled.
/// </summary>
public class CameraCopyToMain : MonoBehaviour
{
    public float fadeTime = -1f;

    bool m_playing = false;
    float m_playTime = 0f;
    Vector3 m_fromPos;
    Quaternion m_fromRot;

    public void StartPlay()
    {
        Camera main = MainGame.Singleton.CameraControl.MainCamera;
        if (main == null)
        {
            return;
        }
        m_playing = true;
        m_playTime = 0f;
        m_fromPos = main.transform.position;
        m_fromRot = main.transform.rotation;
    }

    void LateUpdate()
    {
        if (!m_playing)
        {
            return;
        }
        Camera main = MainGame.Singleton.CameraControl.MainCamera;
        if (main == null)
        {
            m_playing = false;
            return;
        }
        Camera self = GetComponent<Camera>();
        if (fadeTime > 0)
        {
            m_playTime += Time.deltaTime;
            float t = Mathf.Clamp01(m_playTime / fadeTime);
            main.transform.position = Vector3.Lerp(m_fromPos, transform.position, t);
            main.transform.rotation = Quaternion.Slerp(m_fromRot, transform.rotation, t);
            if (t >= 1f)
            {
                m_playing = false;
            }
        }
        else
        {
            main.transform.position = transform.position;
            main.transform.rotation = transform.rotation;
        }
        if (self != null)
        {
            main.fieldOfView = self.fieldOfView;
        }
    }
}
