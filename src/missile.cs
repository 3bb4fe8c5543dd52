/*
 * Drives a fired missile that explodes on impact or removes itself after three seconds, spawning
 * an explosion effect each time and removing that effect one second later.
 */
using UnityEngine;

public class missile : MonoBehaviour {

	public GameObject maxExplosion;
	public GameObject[] cubes;
	// Use this for initialization
	void Start () {
		
		// Captured once; the null check in OnCollisionEnter skips entries destroyed since.
		cubes = GameObject.FindGameObjectsWithTag ("cub");
		Invoke ("FinalExplosion", 3);
		Destroy (gameObject, 3); }

	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
		print ("collision");
		if(col.gameObject.tag=="cub")
		{
			ContactPoint contact=col.contacts[0];
			GameObject exp= Instantiate(maxExplosion,contact.point,transform.rotation) as GameObject;
			Destroy(col.gameObject);
				Destroy (this.gameObject);
				Destroy (exp, 1);
		}
		else
		
   		if(col.gameObject.tag=="arms")
			return;
		else
		{
			ContactPoint contact=col.contacts[0];
			GameObject exp= Instantiate(maxExplosion,contact.point,transform.rotation) as GameObject;
		
			// Hitting anything but a cub or arms object destroys each captured cub within 20 units
			// of the contact point after 0.45 seconds.
			for(int i=0; i<cubes.Length; i++){
				if(cubes[i]!=null){
				float distance=Vector3.Distance(cubes[i].transform.position,contact.point);
				if(distance<20){
					Destroy(cubes[i],.45f);}
				}
				}
			Destroy (exp, 1);
				Destroy (this.gameObject);
		}

	}
	void FinalExplosion(){
		GameObject exp1= Instantiate(maxExplosion,transform.position,transform.rotation) as GameObject;

		Destroy(exp1,1);
	}



}
