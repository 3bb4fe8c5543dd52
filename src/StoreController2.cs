/*
 * Runs a helicopter store screen. Start reads the saved selection number from PlayerPrefs, shows
 * that model with its saved life, speed and missile stats, and Update keeps the cash label in step
 * with the stored cash. ChangeHeli swaps the shown model and picks its price, stats and button
 * state by matching the GameObject's name, with each model's ownership held in its own PlayerPrefs
 * flag. enter either saves the chosen number and loads Missions or, when the model is not owned,
 * hands off to BuyHeli, while Upgrde and back leave for the upgrade scene or the main menu.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class StoreController2 : MonoBehaviour
{
	/// <summary>
	/// The model now shown in the showcase. Start must assign it before any button handler runs,
	/// because ChangeHeli, BuyHeli, enter and Upgrde all read its name or deactivate it.
	/// </summary>
	GameObject CurrentHeli;
	public Text text;
	public Text DollarText;
	public Text Price;
	/// <summary>
	/// The Price label's text as set in the scene, captured in Start. Prices are appended to this
	/// saved prefix rather than to the current label, so switching models repeatedly never stacks
	/// old prices.
	/// </summary>
	string tex;
	public GameObject Appache;
	public GameObject Tiger;
	public GameObject Cobra;
	public GameObject Havoc;
	public GameObject Mi17;
	public Text Life;
	public Text Speed;
	public Text MissileCpacity;
	public Button purchse;
	/// <summary>
	/// Besides its look, this sprite marks ownership: enter compares the purchase button's sprite
	/// with it to choose between starting a mission and buying.
	/// </summary>
	public Sprite play;
	public Sprite Purchs;
	public Button Upgrade;
	public GameObject PriceTag;
	public GameObject CommingSoon;
	public AudioClip click;
	public GameObject RateUs;
	/// <summary>
	/// Static, so it keeps its value across scene loads and the rate prompt shows at most once per
	/// app run.
	/// </summary>
	public static bool RateShown=false;

    public GameObject Videodialog;




    void Awake()
	{
		print("show banner");
	}
	void Start()
	{
		PlayerPrefs.SetInt("Rated", 1);

		if (PlayerPrefs.GetInt("Rated", 0) == 0 && MissionCompleteController.PlayRateChk && !RateShown)
		{
			RateUs.SetActive(true);
			RateShown = true;
		}


		// Numbers 1 to 5 map in order to the Appache, Tiger, Cobra, Havoc and Mi17 fields,
		// defaulting to 1 when nothing is saved; enter and Upgrde write the same numbering back.
		int HeliNum = PlayerPrefs.GetInt("HeliNum", 1);
		if (HeliNum == 1)
		{
			CurrentHeli = Appache;
			// Model 1 gets nothing appended to the price prefix and its price tag is hidden, so no
			// price shows for it.
			tex = Price.text;
			Price.text = tex + string.Empty;
			// Stats come from upgradeable PlayerPrefs keys with base defaults, so a never-upgraded
			// first model shows "Life = 600".
			Life.text = "Life = " + PlayerPrefs.GetInt("AppcheHP", 600);
			Speed.text = "speed = " + PlayerPrefs.GetInt("AppcheTopSpeed", 60) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("AppcheMissleCapacity", 12);
			PriceTag.SetActive(false);
		}
		else if (HeliNum == 2)
		{
			CurrentHeli = Tiger;
			tex = Price.text;
			Price.text = tex + "35000$";
			Life.text = "Life = " + PlayerPrefs.GetInt("TigerHP", 700);
			Speed.text = "speed = " + PlayerPrefs.GetInt("TigerTopSpeed", 65) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("TigerMissleCapacity", 16);
		}
		else if (HeliNum == 3)
		{
			CurrentHeli = Cobra;
			tex = Price.text;
			Price.text = tex + "60000$";
			Life.text = "Life = " + PlayerPrefs.GetInt("CobraHP", 700);
			Speed.text = "speed = " + PlayerPrefs.GetInt("CobraTopSpeed", 70) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("CobraMissleCapacity", 15);
		}
		else if (HeliNum == 4)
		{
			CurrentHeli = Havoc;
			tex = Price.text;
			Price.text = tex + "100000$";
			Life.text = "Life = " + PlayerPrefs.GetInt("HavocHP", 1000);
			Speed.text = "speed = " + PlayerPrefs.GetInt("HavocTopSpeed", 80) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("HavocMissleCapacity", 22);
		}
		else if (HeliNum == 5)
		{
			CurrentHeli = Mi17;
			tex = Price.text;
			Price.text = tex + "150000$";
			Life.text = "Life = " + PlayerPrefs.GetInt("Mi17HP", 600);
			Speed.text = "speed = " + PlayerPrefs.GetInt("Mi17TopSpeed", 40) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("Mi17MissleCapacity", 25);
		}
		CurrentHeli.SetActive(true);
		DollarText.text = PlayerPrefs.GetInt("cash", 0).ToString();
		// The saved selection starts in play mode, so pressing enter straight away loads Missions
		// rather than attempting a purchase.
		purchse.image.sprite = play;
		Upgrade.gameObject.SetActive(true);
	}
	void Update()
	{

		// Escape closes the video dialog when it is open and only leaves for the main menu when it
		// is not, so one press never does both.
		if (Input.GetKeyDown(KeyCode.Escape) && !Videodialog.activeInHierarchy)
		{
			// The click plays only while the "sound" setting is 1, which is its default.
			if (PlayerPrefs.GetInt("sound", 1) == 1)
			{
				AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
			}
			Application.LoadLevel("mainmenu");
		}
        else if(Input.GetKeyDown(KeyCode.Escape) && Videodialog.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("sound", 1) == 1)
            {
                AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
            }
            CloseVideoDialog();
        }
		
		// Cash is reread every frame, so any change to the stored value shows without an explicit
		// refresh.
		DollarText.text = PlayerPrefs.GetInt("cash",0).ToString();
	}
	public void back()
	{
		if (PlayerPrefs.GetInt("sound", 1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		Application.LoadLevel("mainmenu");
	}
	public void ChangeHeli(GameObject Heli)
	{
		if (PlayerPrefs.GetInt("sound", 1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		// The old model is hidden before the new one is shown, so only one model is active at a
		// time.
		CurrentHeli.SetActive(false);
		Heli.SetActive(true);
		CurrentHeli = Heli;
		// Clears any message left by an earlier buy attempt before the new model's info appears.
		DisableText();
		// Every switch starts in the unowned state: purchase sprite, no upgrade button, price tag
		// visible. The branches below switch back to play mode only when that model's ownership
		// flag is 1.
		purchse.image.sprite = Purchs;
		Upgrade.gameObject.SetActive(false);
		purchse.gameObject.SetActive(true);
		PriceTag.SetActive(true);
		// These branches match on the scene object's name, so renaming a model object changes
		// which branch runs here and in BuyHeli, enter and Upgrde.
		if (CurrentHeli.name == "Tiger")
		{
			CommingSoon.SetActive(false);
			Price.text = tex + "35000$";
			Life.text = "Life = " + PlayerPrefs.GetInt("TigerHP", 700);
			Speed.text = "speed = " + PlayerPrefs.GetInt("TigerTopSpeed", 65) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("TigerMissleCapacity", 16);
			if (PlayerPrefs.GetInt("tigerstat", 0) == 1)
			{
				purchse.image.sprite = play;
				Upgrade.gameObject.SetActive(true);
			}
		}
		else if (CurrentHeli.name == "Gunship")
		{
			CommingSoon.SetActive(false);
			Price.text = tex + string.Empty;
			purchse.image.sprite = play;
			Upgrade.gameObject.SetActive(true);
			Life.text = "Life = " + PlayerPrefs.GetInt("AppcheHP", 600);
			Speed.text = "speed = " + PlayerPrefs.GetInt("AppcheTopSpeed", 60) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("AppcheMissleCapacity", 12);
			PriceTag.SetActive(false);

		}
		else if (CurrentHeli.name == "Cobra")
		{
			CommingSoon.SetActive(false);
			Price.text = tex + "60000$";
			Life.text = "Life = " + PlayerPrefs.GetInt("CobraHP", 700);
			Speed.text = "speed = " + PlayerPrefs.GetInt("CobraTopSpeed", 70) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("CobraMissleCapacity", 15);
			if (PlayerPrefs.GetInt("Cobrastat", 0) == 1)
			{
				purchse.image.sprite = play;
				Upgrade.gameObject.SetActive(true);
			}
		}
		else if (CurrentHeli.name == "havoc")
		{
			CommingSoon.SetActive(false);
			Price.text = tex + "100000$";
			Life.text = "Life = " + PlayerPrefs.GetInt("HavocHP", 1000);
			Speed.text = "speed = " + PlayerPrefs.GetInt("HavocTopSpeed", 80) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("HavocMissleCapacity", 22);
			if (PlayerPrefs.GetInt("Havocstat", 0) == 1)
			{
				purchse.image.sprite = play;
				Upgrade.gameObject.SetActive(true);
			}
		}
		else if (CurrentHeli.name == "mi17showcase")
		{
			CommingSoon.SetActive(false);
			Price.text = tex + "150000$";
			Life.text = "Life = " + PlayerPrefs.GetInt("Mi17HP", 600);
			Speed.text = "speed = " + PlayerPrefs.GetInt("Mi17TopSpeed", 40) + "%";
			MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("Mi17MissleCapacity", 25);
			if (PlayerPrefs.GetInt("Mi17stat", 0) == 1)
			{
				purchse.image.sprite = play;
				Upgrade.gameObject.SetActive(true);
			}
		}
		else if (CurrentHeli.name == "Text")
		{
			// An object named "Text" blanks all stats and hides both buttons and the price tag.
			CommingSoon.SetActive(false);
			Price.text = string.Empty;
			Life.text = string.Empty;
			Speed.text = string.Empty;
			MissileCpacity.text = string.Empty;
			Upgrade.gameObject.SetActive(false);
			purchse.gameObject.SetActive(false);
			PriceTag.SetActive(false);
		}
		else
		{
			// Any other name falls through to the coming-soon state with no buttons and
			// placeholder stats.
			Price.text = tex + "200000$+";
			Life.text = "Life = n/a";
			Speed.text = "speed = n/a";
			MissileCpacity.text = "Missiles = n/a";
			Upgrade.gameObject.SetActive(false);
			purchse.gameObject.SetActive(false);
			PriceTag.SetActive(false);
			CommingSoon.SetActive(true);
		}
	}
	public void BuyHeli()
	{
		if (PlayerPrefs.GetInt("sound", 1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		if (CurrentHeli.name == "Gunship")
		{
			text.text = "You already have this helicopter";
			// Queues DisableText so the message clears after 3 seconds.
			Invoke("DisableText", 3f);
		}
		else if (CurrentHeli.name == "Tiger")
		{
			if (PlayerPrefs.GetInt("tigerstat", 0) == 1)
			{
				text.text = "You already have this helicopter";
				Invoke("DisableText", 3f);
			}
			else
			{
				// A purchase needs strictly more cash than the price. With exactly 35000 the buy
				// is refused, and with 40000 it succeeds and leaves 5000.
				if (PlayerPrefs.GetInt("cash",0) > 35000)
				{
					text.text = "You got a new helicopter";
					// This flag is what ChangeHeli and BuyHeli check on later visits to treat the
					// model as owned.
					PlayerPrefs.SetInt("tigerstat", 1);
					Invoke("DisableText", 3f);
					PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) - 35000);
					DollarText.text = PlayerPrefs.GetInt("cash",0).ToString();
					purchse.image.sprite = play;
					// Switches the screen to play mode at once, so the next enter press starts a
					// mission instead of buying again.
					Upgrade.gameObject.SetActive(true);
				}
				else
				{
					text.text = "You dont have enough money";
					Invoke("DisableText", 3f);
				}
			}
		}
		else if (CurrentHeli.name == "Cobra")
		{
			if (PlayerPrefs.GetInt("Cobrastat", 0) == 1)
			{
				text.text = "You already have this helicopter";
				Invoke("DisableText", 3f);
			}
			else
			{
				if (PlayerPrefs.GetInt("cash",0) > 60000)
				{
					text.text = "You got a new helicopter";
					PlayerPrefs.SetInt("Cobrastat", 1);
					Invoke("DisableText", 3f);
					PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) - 60000);
					DollarText.text = PlayerPrefs.GetInt("cash",0).ToString();
					purchse.image.sprite = play;
					Upgrade.gameObject.SetActive(true);
				}
				else
				{
					text.text = "You dont have enough money";
					Invoke("DisableText", 3f);
				}
			}
		}
		else if (CurrentHeli.name == "havoc")
		{
			if (PlayerPrefs.GetInt("Havocstat", 0) == 1)
			{
				text.text = "You already have this helicopter";
				Invoke("DisableText", 3f);
			}
			else
			{
				if (PlayerPrefs.GetInt("cash",0) > 100000)
				{
					text.text = "You got a new helicopter";
					PlayerPrefs.SetInt("Havocstat", 1);
					Invoke("DisableText", 3f);
					PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) - 100000);
					DollarText.text = PlayerPrefs.GetInt("cash",0).ToString();
					purchse.image.sprite = play;
					Upgrade.gameObject.SetActive(true);
				}
				else
				{
					text.text = "You dont have enough money";
					Invoke("DisableText", 3f);
				}
			}
		}
		else if (CurrentHeli.name == "mi17showcase")
		{
			if (PlayerPrefs.GetInt("Mi17stat", 0) == 1)
			{
				text.text = "You already have this helicopter";
				Invoke("DisableText", 3f);
			}
			else
			{
				if (PlayerPrefs.GetInt("cash",0) > 150000)
				{
					text.text = "You got a new helicopter";
					PlayerPrefs.SetInt("Mi17stat", 1);
					Invoke("DisableText", 3f);
					PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) - 150000);
					DollarText.text = PlayerPrefs.GetInt("cash",0).ToString();
					purchse.image.sprite = play;
					Upgrade.gameObject.SetActive(true);
				}
				else
				{
					text.text = "You dont have enough money";
					Invoke("DisableText", 3f);
				}
			}
		}
		else
		{
			// Any name outside the five known models is refused with a message.
			text.text = "cant get this in beginner level";
			Invoke("DisableText", 3f);

		}
	}
	void DisableText()
	{
		text.text = string.Empty;
	}
	public void enter()
	{
		if (PlayerPrefs.GetInt("sound", 1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		// The sprite stands in for ownership here: play means owned or default, and anything else
		// routes to BuyHeli.
		if (purchse.image.sprite == play)
		{
			if (CurrentHeli.name == "Gunship")
			{
				PlayerPrefs.SetInt("HeliNum", 1);
			}
			else if (CurrentHeli.name == "Tiger")
			{
				PlayerPrefs.SetInt("HeliNum", 2);
			}
			else if (CurrentHeli.name == "Cobra")
			{
				PlayerPrefs.SetInt("HeliNum", 3);
			}
			else if (CurrentHeli.name == "havoc")
			{
				PlayerPrefs.SetInt("HeliNum", 4);
			}
			else if (CurrentHeli.name == "mi17showcase")
			{
				PlayerPrefs.SetInt("HeliNum", 5);
			}
			// If the name matches none of the five models, HeliNum keeps its earlier value and
			// Missions still loads.
			Application.LoadLevel("Missions");

		}
		else
		{
			BuyHeli();
		}
	}
	public void Upgrde()
	{
		if (PlayerPrefs.GetInt("sound", 1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
		}
		if (CurrentHeli.name == "Gunship")
		{
			PlayerPrefs.SetInt("HeliNum", 1);
		}
		else if (CurrentHeli.name == "Tiger")
		{
			PlayerPrefs.SetInt("HeliNum", 2);
		}
		else if (CurrentHeli.name == "Cobra")
		{
			PlayerPrefs.SetInt("HeliNum", 3);
		}
		else if (CurrentHeli.name == "havoc")
		{
			PlayerPrefs.SetInt("HeliNum", 4);
		}
		else if (CurrentHeli.name == "mi17showcase")
		{
			PlayerPrefs.SetInt("HeliNum", 5);
		}
		// Set before LoadLevel because a static field keeps its value across the scene change,
		// unlike this component.
		MainMenuController.PreviousScene = "store2";
		Application.LoadLevel("upgradescene");
	}

	public void rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.helicopter.battle");
		PlayerPrefs.SetInt("Rated", 1);
		DissmisRate();
	}
	public void DissmisRate()
	{
		RateUs.SetActive(false);
	}
    /// <summary>
    /// Whether this dialog is active decides what Escape does in Update.
    /// </summary>
    public void ShowVideoDialog()
    {
        Videodialog.SetActive(true);
    }
    public void CloseVideoDialog()
    {
        Videodialog.SetActive(false);
    }
}
