using UnityEngine;

namespace SolroVo
{
	public class ObjectRotate : MonoBehaviour {
		
		Transform CurrentTransform;
		public Vector3 axis = new Vector3(0,0,1);
		public float speed = 10;
		// Use this for initialization
		void Start () {
			CurrentTransform = gameObject.transform;
		}
		
		// Update is called once per frame
		void Update () {
			// speed is in degrees per second about axis, in the object's local space.
			CurrentTransform.Rotate(axis,speed*Time.deltaTime);
		}
	}
}
