// Stand-in for EZ Camera Shake (namespace EZCameraShake): the shaker component CameraController
// asks whether a shake is running. Nothing in the project starts a shake, so it reports none.
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        /// <summary>The shaker that woke up last, or null when there is none.</summary>
        public static CameraShaker Instance;

        public bool IsShaking
        {
            get { return false; }
        }

        void Awake()
        {
            Instance = this;
        }
    }
}
