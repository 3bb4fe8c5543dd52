/*
 * Runs the in-mission pause, game-over and mission-complete states and their dialogs, sharing them
 * through static flags that Start clears on each scene load. Escape or the pause button freezes
 * time after a short delay, pauses audio and disables the player's RadarSystem. unpause undoes
 * this only while neither end state is set. Missioncomplete, called from
 * MissionCompleteController, works out the cash earned during the mission and writes the new
 * balance to PlayerPrefs, using the balance read in Awake as the baseline. The Menu, Restart and
 * next buttons load other scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour {


	/// <summary>
	/// Shared paused flag. Missioncomplete also sets it, so a later Escape goes to unpause, which
	/// then does nothing.
	/// </summary>
	public static bool p;
	
	public static bool Gameover;
	public static bool MissionComplete;
	public GameObject TopBar;
	public GameObject PauseMenu;
	public GameObject GameOverDialog;
	public GameObject MissionCompdialog;
	
	public AudioClip click;
	
	public Text PauseTip;
	public Text gameOverTip;
	
	public string[] Tips;

	public Text PreviousCashText;
	public Text DestructionCashText;
	public Text AmmoUsedText;
	public Text MissionRewardText;
	public Text TotalCashText;

	
	
	public int PreviousCash;
	public int DestructionCash;
	public int AmmoUsedCash;
	public int MissionRewardCash;
	public int TotalCash;
	void Awake()
	{
		
		// Baseline for Missioncomplete: any cash added to PlayerPrefs during the mission shows up
		// as the difference from this value.
		PreviousCash=PlayerPrefs.GetInt("cash",0);
		
		print ("hide banner");
		
		if(PlayerPrefs.GetInt("sound",1)==0)
		{
			AudioListener.volume=0;
		}
	
	}
	// Use this for initialization
	void Start () {

		p=false;
		Gameover=false;
		MissionComplete=false;


		
		Tips=new string[6];
		Tips[0]="TIP : Calliberate for better control";
		Tips[1]="TIP : Use Guided missiles when required";
		Tips[2]="TIP : Upgrade heli for deadly missions";
		Tips[3]="TIP : Use ammo efficiently";
		Tips[4]="TIP : Be aware of missile turrets.";
		Tips[5]="TIP : Destroy turrets from safe distance";
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		if(p)
			unpause();
		else
		if(!p)
			pause();
		
		}
	}
	
	public void pause()// called when pause button is pressed
  	{
		print ("pause button");
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		
		if(!Gameover && !MissionComplete)
		{
  		// Time is frozen 0.4 seconds later rather than at once; unpause cancels this pending call,
  		// so a quick resume does not freeze the game afterwards.
  		Invoke("Timing",0.4f);
  		
  		p=true;
		
		GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled=false;	
  		
  		AudioListener.pause=true;
  		
  		PauseMenu.SetActive(true);
  		
  		TopBar.SetActive(false);

  		PauseTip.text=Tips[Random.Range(0,Tips.Length)];

		}
  	}
	
	public void Timing(){
		
		Time.timeScale=0;
		
	}
	
	public void unpause() // called when resume button is pressed
	{
		if(!Gameover && !MissionComplete && p)
	{
		CancelInvoke("Timing");
		print ("unpausen hide banner");
		Time.timeScale=1;
		
		GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled=true;
		
		AudioListener.pause=false;
		
		p=false;
		
		PauseMenu.SetActive(false);
		
		TopBar.SetActive(true);
	}
		
	}
	
	public void Resume()
	{
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
			unpause();
		
	}
	
	public void Menu()
	{
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		// Brings back time scale, audio and radar before leaving if the game is paused; after game
		// over or mission complete it changes nothing.
		unpause();
		Application.LoadLevel("storeScene2");
		
	}
	
	public void Restart()
	{
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		unpause();
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void next()
	{
		if(Application.loadedLevelName=="level1")
			Application.LoadLevel("level2");
		else
		if(Application.loadedLevelName=="level2")
			Application.LoadLevel("level3");
		else
			if(Application.loadedLevelName=="level3")
				Application.LoadLevel("level4");
		else
			if(Application.loadedLevelName=="level4")
				Application.LoadLevel("level5");
		else
			if(Application.loadedLevelName=="level5")
				Application.LoadLevel("level6");
		else
			if(Application.loadedLevelName=="level6")
				Application.LoadLevel("level7");
		else
			if(Application.loadedLevelName=="level7")
				Application.LoadLevel("level8");
		else
			if(Application.loadedLevelName=="level8")
				Application.LoadLevel("level9");
		else
			if(Application.loadedLevelName=="level9")
				Application.LoadLevel("level10");
		
		
	}
	
	public void GameOver()
	{
		TopBar.SetActive(false);
		
		GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled=false;
		
		GameOverDialog.SetActive(true);
		
		Gameover=true;

		gameOverTip.text=Tips[Random.Range(0,Tips.Length)];
		
		print ("level fail/ game over");
	}
	
	public void Missioncomplete()
	{
		TopBar.SetActive(false);
		
		GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled=false;
		
		MissionCompdialog.SetActive(true);
		
		MissionComplete=true;

		
		PreviousCashText.text=PreviousCash+" $";
		// Current saved cash minus the baseline: a baseline of 1000 and a saved 1500 give 500.
		DestructionCash=PlayerPrefs.GetInt("cash",0)-PreviousCash;

		DestructionCashText.text=DestructionCash+" $";
		
		AmmoUsedCash=GameObject.FindGameObjectWithTag("Player").GetComponent<AmmoUsedCost>().AmmoUsedPrice;

		AmmoUsedText.text=AmmoUsedCash+" $";
		
		// Integer Random.Range excludes the upper bound, so the reward is 30000 to 49999.
		MissionRewardCash=Random.Range(30000,50000);
		MissionRewardText.text=MissionRewardCash+" $";
		// A baseline of 1000, destruction 500, ammo 200 and reward 40000 give 41300; a zero or
		// negative result is saved as 0.
		TotalCash=PreviousCash+DestructionCash-AmmoUsedCash+MissionRewardCash;

		
		if (TotalCash<=0)
		{
			PlayerPrefs.SetInt("cash",0);
		}
		else
		{
			PlayerPrefs.SetInt("cash",TotalCash);
		}
		
		TotalCashText.text=TotalCash+" $";


		
		
		p=true;

	}
	
	
}
