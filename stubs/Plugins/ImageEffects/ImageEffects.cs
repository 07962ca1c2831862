// Stand-in for Unity's Standard Assets image effects (namespace UnityStandardAssets.ImageEffects):
// the camera components BloomOptimized, MotionBlur and DepthOfField with the fields the project
// reads and copies. Nothing is rendered; they keep their values.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : MonoBehaviour
    {
        public float threshold = 0.25f;
        public int blurIterations = 1;
    }

    public class MotionBlur : MonoBehaviour
    {
        public float blurAmount = 0.8f;
        public bool extraBlur = false;
    }

    public class DepthOfField : MonoBehaviour
    {
        public enum BlurType
        {
            DiscBlur = 0,
            DX11 = 1,
        }

        public enum BlurSampleCount
        {
            Low = 0,
            Medium = 1,
            High = 2,
        }

        public bool visualizeFocus = false;
        public float focalLength = 10.0f;
        public float focalSize = 0.05f;
        public float aperture = 0.5f;
        public Transform focalTransform = null;
        public float maxBlurSize = 2.0f;
        public bool highResolution = false;
        public BlurType blurType = BlurType.DiscBlur;
        public BlurSampleCount blurSampleCount = BlurSampleCount.High;
        public bool nearBlur = false;
        public float foregroundOverlap = 1.0f;
    }
}
