// Stand-in for the Beautify post-processing asset (namespace BeautifyEffect): the camera
// component with the bloom switch and threshold that NatureEnvironment sets. It keeps the values.
using UnityEngine;

namespace BeautifyEffect
{
    public class Beautify : MonoBehaviour
    {
        public bool bloom;
        public float bloomThreshold = 0.75f;
    }
}
