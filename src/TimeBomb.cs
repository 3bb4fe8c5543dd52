using UnityEngine;

public class TimeBomb : MonoBehaviour {
	public static bool BombBlast;
	// Use this for initialization
	void Start () {
		BombBlast = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (BombBlast) {
			Destroy (gameObject);
			gamecontroler.isgameover = true;
		}
	}
}
