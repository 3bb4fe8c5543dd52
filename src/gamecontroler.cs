using UnityEngine;

public class gamecontroler : MonoBehaviour {
	public static bool istimeup;
	public static bool isgameover;
	private bool chk;
	// Use this for initialization
	void Start () {
		istimeup = false;
		isgameover = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isgameover && !chk && !Pause.MissionComplete) {
			gameObject.GetComponent<Pause> ().GameOver ();
			chk = true;
		}
	}
}
