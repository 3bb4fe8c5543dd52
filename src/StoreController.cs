/*
 * Runs the helicopter store. ChangeHeli swaps which helicopter model is shown and puts its price
 * after the Price label's starting text. BuyHeli buys the shown model with saved cash. Ownership
 * is kept as PlayerPrefs flags, and status messages are cleared after three seconds.
 */
using UnityEngine;
using UnityEngine.UI;



public class StoreController : MonoBehaviour {


	

	private GameObject CurrentHeli;
	
	public Text text;
	
	public Text DollarText;

	public Text Price;
	
	private string tex;
	
	// Use this for initialization
	void Start () {
		CurrentHeli=GameObject.FindWithTag("Player");
		
		
		
		
		
		DollarText.text=PlayerPrefs.GetInt("cash",0).ToString()+" $";

		
		// Keeps the label's starting text as a prefix, so each later price replaces the previous
		// one rather than being appended to it.
		tex=Price.text;
		
		Price.text=tex+"400000$";

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void back()
	{
		Application.LoadLevel("mainmenu");
	}
	
	public void ChangeHeli(GameObject Heli)
	{
		CurrentHeli.SetActive(false);
		Heli.SetActive(true);
		
		CurrentHeli=Heli;

		
		// Clears any status message at once when the selection changes.
		DisableText();
		
		if(CurrentHeli.name=="Tiger")
		{
			Price.text=tex+"220000$";
		}
		else
		if(CurrentHeli.name=="Gunship")
		{
			Price.text=tex+"400000$";
		}
		else
		if(CurrentHeli.name=="Cobra")
		{
			Price.text=tex+"300000$";
		}
		else
		{
			// Any name other than Tiger, Gunship or Cobra shows this open-ended price.
			Price.text=tex+"500000+ $";
		}
		
	}
	
	public void BuyHeli()
	{
		
		
		if(CurrentHeli.name=="Gunship")
		{
			
			
			text.text="You already have this helicopter";
			Invoke ("DisableText",3);
		}
		else
		if(CurrentHeli.name=="Tiger")
		{
			// Cash must be strictly greater than the price, so exactly 220000 is refused. A
			// purchase sets tigerstat to 1, subtracts 220000 and refreshes the balance.
			if(PlayerPrefs.GetInt("tigerstat",0)==1)
			{
				text.text="You already have this helicopter";
				Invoke ("DisableText",3);
			}
			else
			if(PlayerPrefs.GetInt("cash",0)>220000)
			{
			text.text="You get a new helicopter";
				
				
				PlayerPrefs.SetInt("tigerstat",1);
				
			Invoke ("DisableText",3);
				
			PlayerPrefs.SetInt("cash",(PlayerPrefs.GetInt("cash",0)-220000));
				
			DollarText.text=PlayerPrefs.GetInt("cash",0).ToString()+" $";
			}
			else
			{
				text.text="You dont have enough money";
				Invoke ("DisableText",3);
			}
			
		}
		else
			
			if(CurrentHeli.name=="Cobra")
		{
			if(PlayerPrefs.GetInt("Cobrastat",0)==1)
			{
				text.text="You already have this helicopter";
				Invoke ("DisableText",3);
			}
			else
			if(PlayerPrefs.GetInt("cash",0)>300000)
			{
			text.text="You get a new helicopter";
				
				
				PlayerPrefs.SetInt("Cobrastat",1);
				
			Invoke ("DisableText",3);
				
			PlayerPrefs.SetInt("cash",(PlayerPrefs.GetInt("cash",0)-300000));
				
			DollarText.text=PlayerPrefs.GetInt("cash",0).ToString()+" $";
			}
			else
			{
				text.text="You dont have enough money";
				Invoke ("DisableText",3);
			}
			
		}
		else
		{
			text.text="cant get this in beginner level";
			Invoke ("DisableText",3);
		}
			
	}
	
	private void DisableText(){
		text.text=string.Empty;
	}
	
}
