/*
 * Toggles the Pokaz Siatke flag, which Menu uses to show Siatka, between 0 and 1 and saves it; the
 * first child acts as a check mark, visible only while the flag is 1.
 */
using UnityEngine;

public class PokazSiatke : MonoBehaviour {
	
	public Sprite Zaznaczony;
	public Sprite Odznaczony;
	// Use this for initialization
	void Start () {
		Menu.PokazSiatke = PlayerPrefs.GetInt("Pokaz Siatke");
		if(Menu.PokazSiatke == 0)
		{
			transform.GetChild(0).gameObject.SetActive(false);
		}
		else{transform.GetChild(0).gameObject.SetActive(true);}
	}
	
	void OnMouseDown()
	{
		if(Menu.PokazSiatke == 0)
		{Menu.PokazSiatke = 1;}
		else{Menu.PokazSiatke = 0;}
		
		PlayerPrefs.SetInt("Pokaz Siatke",Menu.PokazSiatke);
		
		if(Menu.PokazSiatke == 0)
		{
			transform.GetChild(0).gameObject.SetActive(false);
		}
		else{transform.GetChild(0).gameObject.SetActive(true);}
	}
}
