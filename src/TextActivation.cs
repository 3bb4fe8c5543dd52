using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Ties Description's visibility to this object's enabled state. A missing Description is ignored.
/// </summary>
public class TextActivation : MonoBehaviour
{
	public GameObject Description;

	// Use this for initialization
	void Start () 
	{
		
	}
	void OnEnable()
	{
		if (Description) {
			Description.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnDisable()
	{
		if (Description) {
			Description.SetActive (false);
		}
	}
}
