/*
 * Runs the main menu: a showcase helicopter that can be cycled, a cash display, sound and
 * calibration toggles, and the quit, settings and video dialogs. Next and Previous swap which
 * showcase object is active and track it in currentheli. They skip helicopters whose unlock flag
 * ("tigerstat", "Cobrastat", "Havocstat", "Mi17stat") is not 1. Play, Store and Upgrade turn the
 * shown object's name into the HeliNum index that CurrentHeliActivation reads, then load the next
 * scene. Sound and calibration state live in PlayerPrefs, so the buttons only mirror and flip
 * those keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour {
	/// <summary>
	/// Starts as the object tagged Player, and its name drives every branch. The showcase objects
	/// must therefore be named Gunship, Tiger, Cobra, havoc and mi17showcase, with Appache named
	/// Gunship, for cycling back to it to work.
	/// </summary>
	public GameObject currentheli;
	public GameObject Appache;
	public GameObject Tiger;
	public GameObject Cobra;
	public GameObject Havoc;
	public GameObject Mi17;
	public Text dollars;
	public GameObject quitdialog;
	public GameObject Videodialog;
	public GameObject Menu;
	public GameObject title;
	public GameObject SettingDialauge;
	private bool Quit;
	public Button soundButton;
	public Button calliberationButton;
	public Sprite S_on;
	public Sprite S_off;
	/// <summary>
	/// Static, so the value outlives the scene load started by Upgrade.
	/// </summary>
	public static string PreviousScene;
	public AudioClip click;
	void Awake () {

		// A missing "manualcalib" key reads as 0, so the calibration button starts showing S_on.
		if (PlayerPrefs.GetInt ("manualcalib") == 0)
		{
			calliberationButton.image.sprite=S_on;
		}
		else
		{
			calliberationButton.image.sprite=S_off;
		}
		if(PlayerPrefs.GetInt("sound",1)==1){
			soundButton.image.sprite=S_on;
			
		}
		else if(PlayerPrefs.GetInt("sound",1)==0){
			soundButton.image.sprite=S_off;
			// This lookup is unguarded, so a FighterAI object with an AudioSource must be in the
			// scene when sound is saved off; Mi24 is optional.
			GameObject.Find("FighterAI").GetComponent<AudioSource>().Stop();
			if(GameObject.Find("Mi24")){
				GameObject.Find("Mi24").GetComponent<AudioSource>().Stop();
			}
		}
	}
	// Use this for initialization
	void Start () {
		title.SetActive (true); 
		Quit = false;
		currentheli = GameObject.FindGameObjectWithTag ("Player");
		dollars.text = (PlayerPrefs.GetInt ("cash", 0).ToString());
	}
	void Update () {
		dollars.text = (PlayerPrefs.GetInt ("cash", 0).ToString());
		// Escape closes one layer at a time, and the first active panel in this order wins; on the
		// bare menu it opens the quit dialog.
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			if(Menu.activeInHierarchy)
			{
				share();
				
			}
			else if(quitdialog.activeInHierarchy)
			{
				Dissmissquit();
			}
			else if(SettingDialauge.activeInHierarchy)
			{
				back();
			}
			else if(Videodialog.activeInHierarchy)
			{
				CloseVideoDialog();
			}
		}
		
		
	}
	public void play(){

		print ("play button");
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));

		// Example: showing Cobra saves HeliNum 3. A name matching none of the five leaves the
		// previously saved HeliNum in place.
		if (currentheli.name == "Gunship") {
			PlayerPrefs.SetInt ("HeliNum", 1);		
			
		}
		else if (currentheli.name == "Tiger") {
			PlayerPrefs.SetInt ("HeliNum", 2);		
		}
		else if (currentheli.name =="Cobra"){
			PlayerPrefs.SetInt ("HeliNum", 3);
		}
		else if (currentheli.name == "havoc") {
			PlayerPrefs.SetInt ("HeliNum", 4);		
		}
		else if (currentheli.name == "mi17showcase") {
			PlayerPrefs.SetInt ("HeliNum", 5);		
		}
		Application.LoadLevelAsync ("loadingScene");
	}
	
	public void Store(){

		print ("store button");
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		if (currentheli.name == "Gunship") {
			PlayerPrefs.SetInt ("HeliNum", 1);		
		
		}
		else if (currentheli.name == "Tiger") {
			PlayerPrefs.SetInt ("HeliNum", 2);		
		}
		else if (currentheli.name =="Cobra"){
			PlayerPrefs.SetInt ("HeliNum", 3);
		}
		else if (currentheli.name == "havoc") {
			PlayerPrefs.SetInt ("HeliNum", 4);		
		}
		else if (currentheli.name == "mi17showcase") {
			PlayerPrefs.SetInt ("HeliNum", 5);		
		}
		Application.LoadLevelAsync ("storeScene2");
	}
	public void Next(){
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		// The forward order is Gunship, Tiger, Cobra, havoc, mi17showcase, then back to Gunship.
		// The first branch whose name matches and whose target is unlocked wins, which is how
		// locked helicopters are skipped. Example: on Gunship with tigerstat 0 and Cobrastat 1,
		// Cobra is shown. If no later helicopter is unlocked while on Gunship, nothing changes.
		if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("tigerstat",0)==1) {
			
			currentheli.SetActive (false);
			Tiger.SetActive (true);
			currentheli=Tiger;
		} else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Cobrastat",0)==1) {
			
			currentheli.SetActive (false);
			Cobra.SetActive (true);
			currentheli=Cobra;
		}
		else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Havocstat",0)==1) {
			
			currentheli.SetActive (false);
			Havoc.SetActive (true);
			currentheli=Havoc;
		}
		else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Mi17stat",0)==1) {
			
			currentheli.SetActive (false);
			Mi17.SetActive (true);
			currentheli=Mi17;
		}
		else if (currentheli.name == "Tiger" && PlayerPrefs.GetInt("Cobrastat",0)==1) {
			
			currentheli.SetActive (false);
			Cobra.SetActive (true);
			currentheli=Cobra;
		} 
		else if (currentheli.name == "Tiger" && PlayerPrefs.GetInt("Havocstat",0)==1) {
			
			currentheli.SetActive (false);
			Havoc.SetActive (true);
			currentheli=Havoc;
		} 
		else if (currentheli.name == "Tiger" && PlayerPrefs.GetInt("Mi17stat",0)==1) {
			
			currentheli.SetActive (false);
			Mi17.SetActive (true);
			currentheli=Mi17;
		}else if (currentheli.name == "Tiger" && PlayerPrefs.GetInt("Mi17stat",0)==0) {			
			
			// Reached from Tiger only when Cobra, Havoc and Mi17 are all locked, so it wraps to
			// Gunship.
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		}

		else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("Havocstat",0)==1) {
			
			currentheli.SetActive (false);
			Havoc.SetActive (true);
			currentheli=Havoc;
		}		
		else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("Havocstat",0)==0 && PlayerPrefs.GetInt("Mi17stat",0)==0) {
			
			// Cobra wraps to Gunship when both Havoc and Mi17 are locked.
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		} else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("Mi17stat",0)==1) {
			
			currentheli.SetActive (false);
			Mi17.SetActive (true);
			currentheli=Mi17;
		}
		else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("Mi17stat",0)==0) {
			
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		}

		else if (currentheli.name == "havoc" && PlayerPrefs.GetInt("Mi17stat",0)==1) {
			
			currentheli.SetActive (false);
			Mi17.SetActive (true);
			currentheli=Mi17;
		}else if (currentheli.name == "havoc" && PlayerPrefs.GetInt("Mi17stat",0)==0) {
			
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		}
		else if (currentheli.name == "mi17showcase" ) {
			
			// mi17showcase is last in the order, so Next always wraps to Gunship from it.
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		}
		
		
	}
	public void Previous(){
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		// The backward order mirrors Next: from Gunship it tries mi17showcase, havoc, Cobra, then
		// Tiger, taking the first one unlocked, and from Tiger it always returns to Gunship.
		// Example: on mi17showcase with Havocstat 0, Cobrastat 0 and tigerstat 1, Tiger is shown.
		if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Mi17stat",0)==1) {
			
			currentheli.SetActive (false);
			Mi17.SetActive (true);
			currentheli=Mi17;
		} else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Havocstat",0)==1) {
			
			currentheli.SetActive (false);
			Havoc.SetActive (true);
			currentheli=Havoc;
		}
		else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("Cobrastat",0)==1) {
			
			currentheli.SetActive (false);
			Cobra.SetActive (true);
			currentheli=Cobra;
		}
		else if (currentheli.name == "Gunship" && PlayerPrefs.GetInt("tigerstat",0)==1) {
			
			currentheli.SetActive (false);
			Tiger.SetActive (true);
			currentheli=Tiger;
		}
		else if (currentheli.name == "Tiger") {
			
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		}
		
		
		else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("tigerstat",0)==1) {
			
			currentheli.SetActive (false);
			Tiger.SetActive (true);
			currentheli=Tiger;
		}
		else if (currentheli.name == "Cobra" && PlayerPrefs.GetInt("tigerstat",0)==0) {
			
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		}

		else if (currentheli.name == "havoc" && PlayerPrefs.GetInt("Cobrastat",0)==1) {
			
			currentheli.SetActive (false);
			Cobra.SetActive (true);
			currentheli=Cobra;
		} else if (currentheli.name == "havoc" && PlayerPrefs.GetInt("tigerstat",0)==1) {
			
			currentheli.SetActive (false);
			Tiger.SetActive (true);
			currentheli=Tiger;
		}
		else if (currentheli.name == "havoc" && PlayerPrefs.GetInt("tigerstat",0)==0) {
			
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		}


		else if (currentheli.name == "mi17showcase" && PlayerPrefs.GetInt("Havocstat",0)==1) {
			
			currentheli.SetActive (false);
			Havoc.SetActive (true);
			currentheli=Havoc;
		}
		else if (currentheli.name == "mi17showcase" && PlayerPrefs.GetInt("Cobrastat",0)==1) {
			
			currentheli.SetActive (false);
			Cobra.SetActive (true);
			currentheli=Cobra;
		}
		else if (currentheli.name == "mi17showcase" && PlayerPrefs.GetInt("tigerstat",0)==1) {
			
			currentheli.SetActive (false);
			Tiger.SetActive (true);
			currentheli=Tiger;
		}
		else if (currentheli.name == "mi17showcase" && PlayerPrefs.GetInt("tigerstat",0)==0) {
			
			currentheli.SetActive (false);
			Appache.SetActive (true);
			currentheli=Appache;
		}

		
	}
	
	
	public void Upgrade(){
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		if (currentheli.name == "Gunship") {
			PlayerPrefs.SetInt ("HeliNum", 1);		
			
		}
		else if (currentheli.name == "Tiger") {
			PlayerPrefs.SetInt ("HeliNum", 2);		
		}
		else if (currentheli.name =="Cobra"){
			PlayerPrefs.SetInt ("HeliNum", 3);
		}
		else if (currentheli.name == "havoc") {
			PlayerPrefs.SetInt ("HeliNum", 4);		
		}
		else if (currentheli.name == "mi17showcase") {
			PlayerPrefs.SetInt ("HeliNum", 5);		
		}
		// Records the menu as the scene Upgrade left from; the same HeliNum mapping as play runs
		// first.
		MainMenuController.PreviousScene = "MainMenu";
		Application.LoadLevelAsync ("upgradescene");
	}
	
	public void Dissmissquit(){
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			AudioSource.PlayClipAtPoint (click, new Vector3 (0, 0, 0));
				}
		// Restores the title and menu that share hid.
		Quit = false;
		quitdialog.SetActive (false);
		title.SetActive (true);
		Menu.SetActive(true);
	}
	public void QuitApp(){
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		Application.Quit();
	}
	public void more() {
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		// Opens an external store page with Application.OpenURL after the click sound.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=obleVik+New+Free+Games");
	}
	
	/// <summary>
	/// Despite the name, this opens the quit dialog and hides the title and menu; Escape on the
	/// bare menu calls it.
	/// </summary>
	public void share(){
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		print ("exit dialoge");
        quitdialog.SetActive(true);
		title.SetActive (false); 
		Menu.SetActive(false);
		
	}
	public void sound(){		
		
		// Flips the saved "sound" key and starts or stops the known audio sources to match.
		// FighterAI, Mi24 and the Player-tagged object each need an AudioSource when found, and
		// Camera.main must exist with one. Turning sound on also sets AudioListener.volume to 1.
		if(PlayerPrefs.GetInt("sound",1)==1){
			PlayerPrefs.SetInt("sound",0);
			soundButton.image.sprite=S_off;
			if(GameObject.Find("FighterAI"))
				GameObject.Find("FighterAI").GetComponent<AudioSource>().Stop();
			if(GameObject.Find("Mi24"))
				GameObject.Find("Mi24").GetComponent<AudioSource>().Stop();
			if(GameObject.FindGameObjectWithTag("Player"))
				GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Stop();
			Camera.main.GetComponent<AudioSource>().Stop();
			
		}
		else if(PlayerPrefs.GetInt("sound",1)==0){
			AudioListener.volume=1;
			PlayerPrefs.SetInt("sound",1);
			soundButton.image.sprite=S_on;
			if(GameObject.Find("FighterAI"))
				GameObject.Find("FighterAI").GetComponent<AudioSource>().Play();
			if(GameObject.Find("Mi24"))
				GameObject.Find("Mi24").GetComponent<AudioSource>().Play();
			if(GameObject.FindGameObjectWithTag("Player"))
				GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Play();
			Camera.main.GetComponent<AudioSource>().Play();
		}
		// Prints playback state. This FighterAI lookup is unguarded, so the object must exist
		// whenever the toggle runs.
		print (GameObject.Find("FighterAI").GetComponent<AudioSource>().isPlaying);
		if(GameObject.Find("Mi24"))
			print (GameObject.Find("Mi24").GetComponent<AudioSource>().isPlaying);
		// Checked after the flip, so turning sound on plays the click and turning it off stays
		// silent.
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		
	}
	public void settings(){
		print ("setting");
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		Menu.SetActive(false);
		title.SetActive (false);
		SettingDialauge.SetActive(true);
		
	}
	/// <summary>
	/// Also reached by Escape while the settings dialog is open.
	/// </summary>
	public void back(){
		print ("setting back");
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		SettingDialauge.SetActive (false);
		Menu.SetActive (true);
		title.SetActive (true);
	}
	public void Calliberation(){
		if(PlayerPrefs.GetInt("sound",1)==1)
		 AudioSource.PlayClipAtPoint (click, new Vector3(0,0,0));
		// Toggles "manualcalib" between 0 and 1; HealthController reads 1 as manual calibration,
		// hiding its button and calibrating at start. S_off is shown while manual calibration is
		// on, and any value other than 0 or 1 leaves the key unchanged.
		if (PlayerPrefs.GetInt ("manualcalib") == 0)
		{
			calliberationButton.image.sprite=S_off;
			PlayerPrefs.SetInt("manualcalib",1);
			print ("off");
		}
		else if (PlayerPrefs.GetInt ("manualcalib") == 1)
		{
			calliberationButton.image.sprite=S_on;
			PlayerPrefs.SetInt("manualcalib",0);
			print ("on");
		}
	}
	public void facebook() {
		
	} 
	/// <summary>
	/// Opens a store listing with Application.OpenURL; no click sound plays here.
	/// </summary>
	public void Rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zallelix.ginship.helibattle.helicopter.simulator3d");
	}
	/// <summary>
	/// Hides only the menu, not the title; Escape closes the dialog through CloseVideoDialog.
	/// </summary>
	public void ShowVideoDialog(){
		Videodialog.SetActive (true);
		Menu.SetActive(false);
	}
	public void CloseVideoDialog(){
		Videodialog.SetActive (false);
		Menu.SetActive(true);
	}
}
