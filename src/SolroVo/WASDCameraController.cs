/*
 * Rotates this object from mouse movement while the left button is held. Yaw and pitch are kept in
 * degrees, each is clamped, and both are composed onto the rotation captured at Start, so the view
 * keeps its angle after release. WaterControl scrolls a water material's UV offset from the time
 * since level load on every frame, in edit mode too.
 */
using UnityEngine;


public class WASDCameraController : MonoBehaviour
{
    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }


    public float m_wasdSpeed = 3.0f;

    public RotationAxes axes = RotationAxes.MouseXAndY;
    public float sensitivityX = 15F;
    public float sensitivityY = 15F;

    public float minimumX = -360F, maximumX = 360F;
    public float minimumY = -60F, maximumY = 60F;

    float rotationX = 0F;
    float rotationY = 0F;

    Quaternion originalRotation;

    float x1 = 0;
    float x2 = 0;
    float x3 = 0;
    float x4 = 0;

    public enum ENStatus
    {
        none,
        hideUI,
        freeCamera,
    }

    ENStatus m_status = ENStatus.none;
    private float m_NextKeyReactionTime = 0;


    void Start()
    {
        // Captured once. Every mouse-look step replaces localRotation with this base times the
        // accumulated angles, so a rotation set elsewhere after Start is lost on the next drag.
        originalRotation = transform.localRotation;
    }

    void Update()
    {
    }
  
    void Update_MouseLook()
    {
        // 按下鼠标左键可以360°旋转视角
        if (Input.GetMouseButton(0))
        {
            if (axes == RotationAxes.MouseXAndY)
            {
                rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                rotationY += Input.GetAxis("Mouse Y") * sensitivityY;

                rotationX = ClampAngle(rotationX, minimumX, maximumX);
                rotationY = ClampAngle(rotationY, minimumY, maximumY);

                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);

                // Yaw about the base's up axis comes before pitch, so pitch turns about the
                // already-yawed left axis and no roll is introduced.
                transform.localRotation = originalRotation * xQuaternion * yQuaternion;
            }
            else if (axes == RotationAxes.MouseX)
            {
                rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                rotationX = ClampAngle(rotationX, minimumX, maximumX);

                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                transform.localRotation = originalRotation * xQuaternion;
            }
            else
            {
                rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
                rotationY = ClampAngle(rotationY, minimumY, maximumY);

                Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);
                transform.localRotation = originalRotation * yQuaternion;
            }
        }
    }

    // 限制角度区域
    public static float ClampAngle(float angle, float min, float max)
    {
        // Wraps at most once by 360 before clamping. For example, 370 with limits -360..360
        // becomes 10, and 75 with limits -60..60 becomes 60.
        if (angle < -360F)
            angle += 360F;
        if (angle > 360F)
            angle -= 360F;
        return Mathf.Clamp(angle, min, max);
    }

}









namespace SolroVo
{
    // 控制水面的波浪形状，以及漂浮的大小
    [ExecuteInEditMode]
    public class WaterControl : MonoBehaviour
    {
        void Update()
        {
            if (!GetComponent<Renderer>()) return;

            // sharedMaterial is shared by every renderer that uses it, so this offset moves all of
            // them together.
            Material material = GetComponent<Renderer>().sharedMaterial;
            if (!material) return;

            // 主要依靠UV动画
            Vector4 offset = material.GetVector("_BaseTexSpeed");
            float waveSpeed = material.GetFloat("_WaveSpeed");

            // Example: 10 s after load with _WaveSpeed 0.5 gives t = 5. With _BaseTexSpeed (0.2,
            // 0.1), _TexOffset becomes (1.0, 0.5, 0, 0) and _SpendTime becomes 5.
            double t = Time.timeSinceLevelLoad * waveSpeed;
            Vector4 uvOffset = new Vector4((float)t * offset.x, (float)t * offset.y);
            material.SetVector("_TexOffset", uvOffset);
            material.SetFloat("_SpendTime", (float)t);
        }
    }

}
