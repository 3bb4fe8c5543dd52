/*
 * Tracks how many objects tagged "cub" remain in the scene, shows the count as a current/total
 * label, and ends the mission once none are left. Each frame it counts them again. On the first
 * frame with zero left it calls Missioncomplete on the Pause component, which must sit on the same
 * GameObject. It then turns off the player's RadarSystem and raises the saved mission unlock, and
 * chk keeps all of this to a single run.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionCompleteController : MonoBehaviour {
	
	public GameObject[] Enemies;
	public static bool PlayRateChk=false;
	public int TotalEnemies;
	
	public int CurrentEnemies;
	
		
	public Text Targetcounter;
		
	// Use this for initialization
	void Start () {
		
		PlayRateChk=true;
		
			Enemies=GameObject.FindGameObjectsWithTag("cub");
		
		TotalEnemies=Enemies.Length;
		
		}
	private bool chk;
	// Update is called once per frame
	void Update () {
		
		Enemies=GameObject.FindGameObjectsWithTag("cub");
		
		CurrentEnemies=Enemies.Length;
		
		// Cub objects spawned after Start raise the total, so the label never shows more remaining
		// than total.
		if(CurrentEnemies>TotalEnemies)
		{
		TotalEnemies=CurrentEnemies;
		}
		
		Targetcounter.text=CurrentEnemies+"/"+TotalEnemies;
		
		if(CurrentEnemies==0 && !chk)
		{
			
			
			
				gameObject.GetComponent<Pause>().Missioncomplete();
				
				GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled=false;
				
				
			
			
				// Unlockedmissions only ever grows: finishing level3 with a stored 3 saves 4, but
				// with a stored 6 it stays at 6.
				if(Application.loadedLevelName=="level1" && PlayerPrefs.GetInt("Unlockedmissions")<2)
					PlayerPrefs.SetInt("Unlockedmissions",2);
				else
				if(Application.loadedLevelName=="level2" && PlayerPrefs.GetInt("Unlockedmissions")<3)
					PlayerPrefs.SetInt("Unlockedmissions",3);
				else
				if(Application.loadedLevelName=="level3" && PlayerPrefs.GetInt("Unlockedmissions")<4)
					PlayerPrefs.SetInt("Unlockedmissions",4);
				else
				if(Application.loadedLevelName=="level4" && PlayerPrefs.GetInt("Unlockedmissions")<5)
					PlayerPrefs.SetInt("Unlockedmissions",5);
				else
				if(Application.loadedLevelName=="level5" && PlayerPrefs.GetInt("Unlockedmissions")<6)
					PlayerPrefs.SetInt("Unlockedmissions",6);
				else
				if(Application.loadedLevelName=="level6" && PlayerPrefs.GetInt("Unlockedmissions")<7)
					PlayerPrefs.SetInt("Unlockedmissions",7);
				else
				if(Application.loadedLevelName=="level7" && PlayerPrefs.GetInt("Unlockedmissions")<8)
					PlayerPrefs.SetInt("Unlockedmissions",8);
				else
				if(Application.loadedLevelName=="level8" && PlayerPrefs.GetInt("Unlockedmissions")<9)
					PlayerPrefs.SetInt("Unlockedmissions",9);
				else
				if(Application.loadedLevelName=="level9" && PlayerPrefs.GetInt("Unlockedmissions")<10)
					PlayerPrefs.SetInt("Unlockedmissions",10);
				
				chk=true;
			
		}
	}
	
	
}
