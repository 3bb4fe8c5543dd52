/*
 * Draws the player's health as ten bar images and shows the saved cash. Start finds the object
 * tagged Player and records its hit points at that moment as full health. Every frame Update turns
 * the current hit points into a percentage and swaps the top images to the Empty sprite, one more
 * image for each ten points lost. Start also calibrates the accelerometer, and does so more than
 * once when the saved manual-calibration flag is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthController : MonoBehaviour {
	public Image I1;
	public Image I2;
	public Image I3;
	public Image I4;
	public Image I5;
	public Image I6;
	public Image I7;
	public Image I8;
	public Image I9;
	public Image I10;
	public Sprite Empty;
	private GameObject Heli;
	/// <summary>
	/// Hit points read at Start and treated as 100 percent; later rises in HP do not change it.
	/// </summary>
	private float TotalHealth;
	public Text dollars;
	public GameObject CalliberateButton;
	void Awake(){
		
	}
	// Use this for initialization
	void Start () {
		// The main menu's calibration toggle sets this flag to 1. It hides the button and
		// calibrates now and again after 0.4 seconds, and the 1-second call below still runs as
		// well.
		if(PlayerPrefs.GetInt("manualcalib")==1){
			CalliberateButton.SetActive(false);
			Calliberate();
			Invoke("Calliberate",0.4f);
		
		}
		Heli = GameObject.FindGameObjectWithTag ("Player");
		TotalHealth=Heli.GetComponent<DamageManager>().HP;
		Invoke ("Calliberate", 1f);
	}
	public void Calliberate(){
		AccelerometerCalibrator.Calliberate ();
		
	}
	public void back(){
		Application.LoadLevel ("mainmenu");
	}
	// Update is called once per frame
	void Update () {
		dollars.text = PlayerPrefs.GetInt ("cash", 0).ToString ();
		if (Heli) {
			// Example: starting HP 500 and current HP 230 give x = 46, which falls in the 40–50
			// band and empties I10 down to I5. Images are only ever set to Empty, never restored,
			// and an x of 96 or more, or below 2, changes nothing.
			float x = (Heli.GetComponent<DamageManager>().HP / TotalHealth) * 100;
			if (x >= 90f && x < 96f)
				I10.sprite = Empty;
			else if (x >= 80f && x < 90f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
			}
			else if (x >= 70f && x < 80f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
			}
			else if (x >= 60f && x < 70f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
			}
			else if (x >= 50f && x < 60f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
			} 
			else if (x >= 40f && x < 50f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
			}
			else if (x >= 30f && x < 40f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
				I4.sprite = Empty;
			}
			else if (x >= 20f && x < 30f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
				I4.sprite = Empty;
				I3.sprite = Empty;
			}
			else if (x >= 10f && x < 20f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
				I4.sprite = Empty;
				I3.sprite = Empty;
				I2.sprite = Empty;
			}
			else if (x >= 2f && x < 10f) {
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
				I4.sprite = Empty;
				I3.sprite = Empty;
				I2.sprite = Empty;
				I1.sprite = Empty;
			}
		} 
		else {
			// When Heli is null or destroyed, the test above fails and every image is emptied.
			I10.sprite = Empty;
			I9.sprite = Empty;
			I8.sprite = Empty;
			I7.sprite = Empty;
			I6.sprite = Empty;
			I5.sprite = Empty;
			I4.sprite = Empty;
			I3.sprite = Empty;
			I2.sprite = Empty;
			I1.sprite = Empty;
			
		}
	}
	
	
	
}
