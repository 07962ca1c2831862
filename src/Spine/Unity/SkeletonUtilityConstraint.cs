/*
 * Abstract base for components that sit beside a SkeletonUtilityBone, register with the parent
 * SkeletonUtility while enabled, and leave the per-update work to DoUpdate.
 */
using UnityEngine;

namespace Spine.Unity {
	[ExecuteInEditMode, RequireComponent(typeof(SkeletonUtilityBone))]
	public abstract class SkeletonUtilityConstraint : MonoBehaviour {
		protected SkeletonUtilityBone bone;
		protected SkeletonUtility hierarchy;

		protected virtual void OnEnable () {
			bone = GetComponent<SkeletonUtilityBone>();
			hierarchy = transform.GetComponentInParent<SkeletonUtility>();
			hierarchy.RegisterConstraint(this);
		}

		protected virtual void OnDisable () {
			// Uses the hierarchy cached in OnEnable, so it unregisters from the same
			// SkeletonUtility it registered with.
			hierarchy.UnregisterConstraint(this);
		}

		public abstract void DoUpdate();
	}
}
