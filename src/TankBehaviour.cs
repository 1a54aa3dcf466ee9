/*
 * Moves this object forward at a fixed speed, steers it toward the current waypoint at 30 degrees
 * per second, and cycles through the waypoints in order.
 */
using UnityEngine;

public class TankBehaviour : MonoBehaviour {
	public Transform[] wayPoints;
	int index;  
	private Vector3 currentWaypoint; 
	public float speed = 20.0f; 
	public Transform[] wheel;
	public WheelCollider[] colliders;
	public Transform tankpos;

	
	void Start () {
		currentWaypoint = wayPoints[index].position; 
		foreach (WheelCollider whcol in colliders) {
			// Infinite brake torque holds the wheel colliders still; the wheel transforms are only
			// spun visually in Update.
			whcol.brakeTorque = Mathf.Infinity;
		}
	}
	void Update () {
		foreach(Transform whe in wheel)
		{
			whe.Rotate(200*Time.deltaTime, 0, 0);
		}
		transform.Translate(transform.forward * Time.deltaTime*speed, Space.World);
		// The target is lifted to this object's height so steering ignores vertical offset.
		Vector3 otherPos = new Vector3 (currentWaypoint.x, transform.position.y, currentWaypoint.z);
		float rotateAngle = Vector3.Angle (transform.forward, (otherPos - transform.position).normalized);
		// Turning stops within one frame's step, so the heading does not jitter past the target.
		if (rotateAngle > Time.deltaTime * 30.0f) {
			// Under 90 degrees from right means the target lies rightward, so a positive turn
			// about up is taken.
			if (Vector3.Angle (transform.right, (otherPos - transform.position).normalized) < 90) {
				transform.RotateAround (transform.position, transform.up, Time.deltaTime * 30.0f);
			} else {
				transform.RotateAround (transform.position, transform.up, -Time.deltaTime * 30.0f);
			}
		}
		if (Vector3.Distance( transform.position, currentWaypoint)<15.0f) {
			index += 1; 
			if (index >= wayPoints.Length){
				index = 0; 
			}
			currentWaypoint = wayPoints[index].position;
		}


		
	}
}
