using UnityEngine;

/// <summary>
/// On the main camera: keeps the camera cameraDistance away from the followed player along the
/// look direction, cameraHeight above that line, looking at the player's head (playerHeight).
/// With damping the move is smoothed over rotationDampening seconds.
/// </summary>
public class FollowCamera : MonoBehaviour
{
    public Transform player;
    public float cameraHeight = 1f;
    public float playerHeight = 0.7f;
    public float rotationDampening = 0.3f;
    public float cameraDistance = 8f;

    Vector3 m_lookDir = new Vector3(0.8f, -0.4f, 0f).normalized;
    Vector3 m_moveVelocity = Vector3.zero;

    public void InitWithPlayer(Transform target)
    {
        player = target;
        UpdateCamera(false);
    }

    public void ChangeLookDir(Vector3 dir, bool damping)
    {
        if (dir.sqrMagnitude > 0.000001f)
        {
            m_lookDir = dir.normalized;
        }
        UpdateCamera(damping);
    }

    public void UpdateCamera(bool damping)
    {
        if (player == null)
        {
            return;
        }
        Vector3 lookAt = player.position + new Vector3(0f, playerHeight, 0f);
        Vector3 toPos = player.position - m_lookDir * cameraDistance + new Vector3(0f, cameraHeight, 0f);
        if (damping)
        {
            toPos = Vector3.SmoothDamp(transform.position, toPos, ref m_moveVelocity, rotationDampening);
        }
        else
        {
            m_moveVelocity = Vector3.zero;
        }
        transform.position = toPos;
        Vector3 forward = lookAt - toPos;
        if (forward.sqrMagnitude > 0.000001f)
        {
            transform.rotation = Quaternion.LookRotation(forward);
        }
    }
}
