using UnityEngine;

public class DroneCameraScript : MonoBehaviour {
	
	public Transform target;		//the drone
	public float height = 1f;		//height of camera above drone
	public float distance = 3f;		//distance of camera from drone
	/// <summary>
	/// Lerp clamps its factor, so a damping times step of 1 or more snaps the camera straight into
	/// place.
	/// </summary>
	public float damping = 10;
	
	/// <summary>
	/// Time.deltaTime equals the fixed step here. With damping 10 and a 0.02 step, the camera
	/// closes 20% of the gap each step.
	/// </summary>
	void FixedUpdate() {
		if (target!=null)
		{
		//damping to track drone position
		transform.position = Vector3.Lerp(transform.position,
					target.position + height*target.up - distance*target.forward , 
				            damping * Time.deltaTime);
		//look at the drone
		transform.LookAt(target.position);
		}
	}
}
