/*
 * Aims a turret at the object tagged "Player" and fires its WeaponLauncher when the player is
 * within Range, in line of sight and close to straight ahead, with at least delay seconds between
 * shots.
 */
using UnityEngine;

public class Turretfire : MonoBehaviour {
	
	
	GameObject target;
	public int Range;
	public WeaponLauncher weapon;
	
	public float delay;
	private float t;
    bool fire = false;
	
	void Start () {
		// Starting the timer at spawn time means the first shot also waits delay seconds.
		t=Time.time;
		target = GameObject.FindGameObjectWithTag("Player");
	}
	void FixedUpdate()
	{
		
		
		if (target)
		{
		
		
			var rotation = Quaternion.LookRotation(target.transform.position - transform.position);
			
			// Lerp by deltaTime times 5 closes a fraction of the remaining angle each step, so
			// turning slows as the turret nears its aim.
			transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Time.deltaTime * 5);
			
			
			
			float dist = Vector3.Distance (transform.position, target.transform.position);
			RaycastHit hit;
			Vector3 rayDirection = (target.transform.position - transform.position).normalized;

			// Line of sight comes from the first collider hit. When the ray hits nothing, fire
			// keeps its previous value.
			if (Physics.Raycast(transform.position, rayDirection, out hit))
			{
				Debug.DrawLine (transform.position, hit.point, Color.green);
				if (hit.collider.tag == "Player") {
					fire = true;		
				}
				else
				{
					fire = false;
				}
			} 

			if (dist < Range && fire==true)
			{
				Vector3 direction = (target.transform.position - transform.position).normalized;
				
				float dotProduct = Vector3.Dot(direction, transform.forward);
				// A dot product above 0.9 means the player is within about 25.8 degrees of the
				// turret's forward direction.
				if (dotProduct > 0.9f)
				{
					// Cooldown check, for example with delay 2 and the last shot at time 10, the
					// next shot can go at 12 or later.
					if (!weapon || t + delay > Time.time) 
					{
						return;
					}
					
					weapon.Shoot();
					
					
					t = Time.time;
					
					
				}
			}
			

		}
	}
	
	
}
