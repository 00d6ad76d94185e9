/*
 * Acts as a settings button that swaps the main menu items for the settings controls and back,
 * with Klikniety recording which set is visible; the settings controls start hidden.
 */
using UnityEngine;

public class Ustawienia : MonoBehaviour {
	public GameObject PokazSiatke;
	public GameObject PoziomTrudnosci;
	public GameObject SzybkiStart;
	public GameObject IloscGraczy;
	public GameObject Tytul;
	public GameObject start;
	public GameObject How;
	public GameObject Cont;
	public bool Klikniety = false;
	// Use this for initialization
	void Start () {
		Klikniety = false;
		PokazSiatke.SetActive(false);
		PoziomTrudnosci.SetActive(false);
		SzybkiStart.SetActive(false);
		IloscGraczy.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
		void OnMouseDown()
		{
			// Every click clears the saved MapaDoOdczytu value and raises Menu.Resetuj, whichever
			// way the toggle then goes.
			PlayerPrefs.SetInt("MapaDoOdczytu",0);
			Menu.Resetuj=true;
			if(Klikniety==false)
			{
				
				Klikniety=true;
				PokazSiatke.SetActive(true);
				PoziomTrudnosci.SetActive(true);
				SzybkiStart.SetActive(true);
				IloscGraczy.SetActive(true);
				start.SetActive(false);
				How.SetActive(false);
				Cont.SetActive(false);
				Tytul.SetActive(false);
			}
			else
			{
				// Closing settings brings back the title, start, How and Cont objects that opening
				// hid.
				Klikniety=false;
				PokazSiatke.SetActive(false);
				PoziomTrudnosci.SetActive(false);
				SzybkiStart.SetActive(false);
				IloscGraczy.SetActive(false);
				start.SetActive(true);
				How.SetActive(true);
				Cont.SetActive(true);
				Tytul.SetActive(true);
			}
		}
}
