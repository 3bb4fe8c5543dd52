/*
 * Picks the helicopter chosen for play and prepares it before the scene starts. Awake reads the
 * saved index "HeliNum" (default 1) and activates the matching one of the five assigned objects.
 * It then overwrites that helicopter's top speed, hit points and missile count with saved
 * per-helicopter values. Each saved value falls back to what the object already holds, so a
 * helicopter with no saved upgrades keeps its scene settings.
 */
using UnityEngine;

public class CurrentHeliActivation : MonoBehaviour {
    public GameObject Appache;
    public GameObject Tiger;
    public GameObject Cobra;
	public GameObject Havoc;
	public GameObject Mi17;
	// Use this for initialization
	void Awake () {
	
		// Values 1 to 5 map to Appache, Tiger, Cobra, Havoc and Mi17 in that order, the same
		// numbers MainMenuController writes. Any other value activates nothing and leaves all five
		// as the scene set them.
		int n =PlayerPrefs.GetInt ("HeliNum",1);
		if (n == 1) {
			Appache.SetActive (true);
			// The default is cast to int because GetInt takes an int, so a scene speedmax of 42.7
			// with no saved key becomes 42. Keys are read exactly as spelled, so a value saved
			// under another spelling is not found.
			Appache.GetComponent<HeliController>().speedmax= PlayerPrefs.GetInt("AppcheTopSpeed",(int)Appache.GetComponent<HeliController>().speedmax);
			Appache.GetComponent <DamageManager>().HP=PlayerPrefs.GetInt("AppcheHP",Appache.GetComponent <DamageManager>().HP);
			Appache.GetComponentInChildren<WeaponLauncher> ().Ammo = PlayerPrefs.GetInt("AppcheMissleCapacity" , Appache.GetComponentInChildren<WeaponLauncher> ().Ammo);
		
			
		}
		else if (n == 2) {
			Tiger.SetActive (true);
			Tiger.GetComponent<HeliController>().speedmax= PlayerPrefs.GetInt("TigerTopSpeed",(int)Tiger.GetComponent<HeliController>().speedmax);
			Tiger.GetComponent <DamageManager>().HP=PlayerPrefs.GetInt("TigerHP",Tiger.GetComponent <DamageManager>().HP);
			Tiger.GetComponentInChildren<WeaponLauncher> ().Ammo = PlayerPrefs.GetInt("TigerMissleCapacity" , Tiger.GetComponentInChildren<WeaponLauncher> ().Ammo);
		
		}
		else if (n == 3) {
			Cobra.SetActive (true);
			Cobra.GetComponent<HeliController>().speedmax= PlayerPrefs.GetInt("CobraTopSpeed",(int)Cobra.GetComponent<HeliController>().speedmax);
			Cobra.GetComponent <DamageManager>().HP=PlayerPrefs.GetInt("CobraHP",Cobra.GetComponent <DamageManager>().HP);
			Cobra.GetComponentInChildren<WeaponLauncher> ().Ammo = PlayerPrefs.GetInt("CobraMissleCapacity" , Cobra.GetComponentInChildren<WeaponLauncher> ().Ammo);
		
		}
		else if (n == 4) {
			Havoc.SetActive (true);
			Havoc.GetComponent<HeliController>().speedmax= PlayerPrefs.GetInt("HavocTopSpeed",(int)Havoc.GetComponent<HeliController>().speedmax);
			Havoc.GetComponent <DamageManager>().HP=PlayerPrefs.GetInt("HavocHP",Havoc.GetComponent <DamageManager>().HP);
			Havoc.GetComponentInChildren<WeaponLauncher> ().Ammo = PlayerPrefs.GetInt("HavocMissleCapacity" , Havoc.GetComponentInChildren<WeaponLauncher> ().Ammo);
		
		}

		else if (n == 5) {
			Mi17.SetActive (true);
			Mi17.GetComponent<HeliController>().speedmax= PlayerPrefs.GetInt("Mi17TopSpeed",(int)Mi17.GetComponent<HeliController>().speedmax);
			Mi17.GetComponent <DamageManager>().HP=PlayerPrefs.GetInt("Mi17HP",Mi17.GetComponent <DamageManager>().HP);
			Mi17.GetComponentInChildren<WeaponLauncher> ().Ammo = PlayerPrefs.GetInt("Mi17MissleCapacity" , Mi17.GetComponentInChildren<WeaponLauncher> ().Ammo);
		
		}


	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
