/*
 * Pushes the rigidbody by device tilt each frame, then turns the transform by the distance moved
 * so the ball looks rolled.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]  
public class RollABall : MonoBehaviour {
		
		public Vector3 tilt = Vector3.zero;
		public float speed;
		private float circ;
		private Vector3 previousPosition;
		
		// Use this for initialization
		void Start () {
			// Circumference uses the collider's x half-extent as the radius.
			circ = 2 * Mathf.PI * GetComponent<Collider>().bounds.extents.x;
			previousPosition = transform.position;
		}
		
		// Update is called once per frame
		void Update () {
			tilt.x = -Input.acceleration.y;
			tilt.z = Input.acceleration.x;
			GetComponent<Rigidbody>().AddForce(tilt * speed * Time.deltaTime);
		}
		void LateUpdate () {
			Vector3 local = transform.position - previousPosition;
			// The axis is horizontal and at right angles to motion: (dz, 0, -dx).
			local = new Vector3 (local.z, 0, -local.x);
			// Travelling one circumference gives a 360 degree turn.
			transform.Rotate(local / circ * 360, Space.World);
			previousPosition = transform.position;
		}
	}
