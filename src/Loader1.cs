using UnityEngine;

public class Loader1 : MonoBehaviour {
	public static bool check;
	// Use this for initialization
	void Start () {
		Invoke ("lod", 3);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void lod(){
		Application.LoadLevel("storeScene2");
	}
}
