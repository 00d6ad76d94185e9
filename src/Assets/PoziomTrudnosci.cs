/*
 * Loads the saved difficulty (1 when never stored); each click cycles it through 0, 1, 2, saves it
 * and redraws the digit through PTC.
 */
using UnityEngine;

public class PoziomTrudnosci : MonoBehaviour {
	
	public GameObject C;
	// Use this for initialization
	void Start () {
		Menu.PoziomTrudnosci = PlayerPrefs.GetInt("Poziom Trudnosci");
		if(!PlayerPrefs.HasKey("Poziom Trudnosci"))
		{Menu.PoziomTrudnosci = 1;}
		C.GetComponent<PTC>().Ustaw();
	}
	
	void OnMouseDown()
	{
		Menu.PoziomTrudnosci++;
		if(Menu.PoziomTrudnosci > 2)
		{
			Menu.PoziomTrudnosci =0 ;
		}

		PlayerPrefs.SetInt("Poziom Trudnosci",Menu.PoziomTrudnosci);
		C.GetComponent<PTC>().Ustaw();
		
	}
}
