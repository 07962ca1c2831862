// Stand-in for the Spine runtime for Unity (spine-unity): SkeletonUtility and SkeletonUtilityBone,
// only the members the project's Spine/Unity files call. The constraint type itself
// (SkeletonUtilityConstraint) is the project's own file in src/Spine/Unity.
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity
{
    /// <summary>
    /// The component at the root of a skeleton's bone hierarchy; it keeps the constraints that
    /// registered with it.
    /// </summary>
    public class SkeletonUtility : MonoBehaviour
    {
        List<SkeletonUtilityConstraint> constraintComponents = new List<SkeletonUtilityConstraint>();

        public void RegisterConstraint(SkeletonUtilityConstraint constraint)
        {
            constraintComponents.Add(constraint);
        }

        public void UnregisterConstraint(SkeletonUtilityConstraint constraint)
        {
            constraintComponents.Remove(constraint);
        }
    }

    /// <summary>
    /// A GameObject that follows (or drives) one bone of the skeleton.
    /// </summary>
    public class SkeletonUtilityBone : MonoBehaviour
    {
    }
}
