using UnityEngine;

public class Reset : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI() {
	
	if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.04f, Screen.width * 0.1f, Screen.height * 0.15f), "BACK")) {
			
		Application.LoadLevel("mainmenu");
	}

	}


}
