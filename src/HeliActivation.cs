/*
 * Wakes an enemy helicopter once the Player-tagged object comes within ActivationDistance,
 * enabling its flight, hit and AI scripts a single time.
 */
using UnityEngine;

public class HeliActivation : MonoBehaviour {
	public GameObject target;
	public float ActivationDistance;
	/// <summary>
	/// Set after the first activation so it never repeats.
	/// </summary>
	private bool chk;

	void Start () {
		target = GameObject.FindGameObjectWithTag ("Player");	
	}

	void LateUpdate () {
		if (target != null) {
			float distance = Vector3.Distance (transform.position, target.transform.position);
			if (distance < ActivationDistance && chk == false) { 
				gameObject.GetComponent<FlightSystem> ().enabled = true;
				gameObject.GetComponent<FlightOnHit> ().enabled = true;
				gameObject.GetComponent<AIController> ().enabled=true;
				chk=true;
			}
		}
	}
}
