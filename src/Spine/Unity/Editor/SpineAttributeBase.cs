/*
 * Abstract, single-use field attribute base deriving from PropertyAttribute that holds options
 * shared by derived attributes; includeNone starts true, the others false or empty.
 */
using System;
using UnityEngine;
using Spine;

namespace Spine.Unity.Editor {
#region CustomContentTypes Asset Attributes
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public abstract class SpineAttributeBase : PropertyAttribute {
		public bool fallbackToTextField = false;
		public string dataField = string.Empty;
		public string startsWith = string.Empty;
		public bool includeNone = true;
	}
#endregion
}
