/*
 * Drives the mission select screen. It hides the lock overlay of each unlocked mission, and Escape
 * or the back button goes to storeScene2. Picking a mission starts an asynchronous scene load if
 * the saved Unlockedmissions value allows it. While that load runs, OnGUI shows its progress as a
 * percentage label and a horizontally scaled bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Missions : MonoBehaviour {
	private AsyncOperation asyncvar;
	public Text Loadingtext;
	public Image LoadingBar;
	public GameObject[] locks;
	
	public AudioClip click;
	
	public bool check;
	
	
	// Use this for initialization
	void Start () {
		
		check=false;
		
		// A stored Unlockedmissions of N hides locks[0] through locks[N-2], so a stored 3 hides
		// two locks and 0 or 1 hides none.
		for(int i=0; i<=PlayerPrefs.GetInt("Unlockedmissions")-2; i++)
		{
			locks[i].SetActive(false);
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		
		
		if(PlayerPrefs.GetInt("sound",1)==1)
			{
				AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
			}
			Application.LoadLevel("storeScene2");
		}
	}
	
	
	public void back()
	{
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		
		Application.LoadLevel("storeScene2");
	}
	
	
	public void LoadLevel(string name)
	{
		// check turns true only once a load has started, so later presses do nothing; picking a
		// locked mission leaves asyncvar null, and other choices still work.
		if(!check)
		{
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		
		// level1 needs no unlock, while each other levelN needs a stored Unlockedmissions of at
		// least N, which defaults to 0.
		if(name=="level2" && PlayerPrefs.GetInt("Unlockedmissions",0)>=2)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load();
		}
		else
		if(name=="level3" && PlayerPrefs.GetInt("Unlockedmissions",0)>=3)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		else
		if(name=="level4" && PlayerPrefs.GetInt("Unlockedmissions",0)>=4)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		
		else
		if(name=="level5" && PlayerPrefs.GetInt("Unlockedmissions",0)>=5)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		else
		if(name=="level6" && PlayerPrefs.GetInt("Unlockedmissions",0)>=6)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		else
		if(name=="level7" && PlayerPrefs.GetInt("Unlockedmissions",0)>=7)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		else
		if(name=="level8" && PlayerPrefs.GetInt("Unlockedmissions",0)>=8)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		else
		if(name=="level9" && PlayerPrefs.GetInt("Unlockedmissions",0)>=9)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		else
		if(name=="level10" && PlayerPrefs.GetInt("Unlockedmissions",0)>=10)
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		else
		if(name=="level1")
		{
			asyncvar = Application.LoadLevelAsync(name);
			
			Load ();
		}
		
		check=asyncvar!=null;
		}
	}
	IEnumerator Load (){
		yield return asyncvar;
	}
	void OnGUI()
	{
		if(asyncvar!=null)
		{
			
			
			// Progress is cut to a whole percent: 0.456 becomes 45, shown as "45%" with a bar x
			// scale of 0.45.
			double load=asyncvar.progress*100;
			load=(int)load;
			Loadingtext.text=load.ToString()+"%";
			LoadingBar.rectTransform.localScale=new Vector3((float)load/100.0f,LoadingBar.rectTransform.localScale.y,LoadingBar.rectTransform.localScale.y);
		}
	}
}
