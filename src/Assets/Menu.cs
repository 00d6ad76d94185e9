/*
 * Switches between menu and game view by moving objects to or from the offscreen point (88,88,88),
 * driven by static flags that other scripts set. Start loads saved settings. Update reveals the
 * game once start is raised, and after a key press during play or a second click following a win
 * or loss it saves the map and brings the menu back.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	
	
	public static bool Przegrales = false;
	public static bool Wygrales = false;
	public static bool MoznaGrac = false;
	public static bool start = false;
	public static bool Resetuj = false;
	public static bool Wczytaj = false;
	public GameObject Gra;
	public GameObject Ustawienia;
	public GameObject Siatka;
	public static int PokazSiatke = 0;
	public static int PoziomTrudnosci = 1;
	public static int SzybkiStart = 0;
	private int licznik = 0;
	public static int HowToPlay=0;
	public GameObject x;
	
	// Use this for initialization
	void Start () {
		
		HowToPlay=0;
		MoznaGrac = false;
		Gra.transform.position = new Vector3(88f,88f,88f);
		SzybkiStart = 1;
		Mapa.IloscGraczy = 4;
		PokazSiatke = 0;
		PoziomTrudnosci = 1;
		
		// Stored values replace the defaults above; GetInt returns 0 for absent keys, so the
		// checks below restore difficulty 2 and 4 players.
		SzybkiStart = PlayerPrefs.GetInt("Szybki Start");
		Mapa.IloscGraczy = PlayerPrefs.GetInt("Ilosc Graczy");
		PokazSiatke = PlayerPrefs.GetInt("Pokaz Siatke");
		PoziomTrudnosci = PlayerPrefs.GetInt("Poziom Trudnosci");
		
		if(!PlayerPrefs.HasKey("Poziom Trudnosci"))
		{
			PoziomTrudnosci = 2;
		}
		
		if(Mapa.IloscGraczy == 0)
		{
			Mapa.IloscGraczy = 4;
		}
		
		if(PokazSiatke == 1)
		{
			Siatka.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(start)
		{
			start = false;
			MoznaGrac = true;
			//menu musi zniknac i musza pojawic sie cyferki i gameobject.Gra
			transform.position = new Vector3 (88f,88f,88f);
			Gra.transform.position = new Vector3 (-3.2173f,4.15f,8.6009f);
			
			if(PokazSiatke == 1)
			{
				Siatka.SetActive(true);
			}
			else
			{
				Siatka.SetActive(false);
			}
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			// Left clicks are counted only while a win or loss flag is set; the reset below zeroes
			// the count.
			if(Wygrales == true || Przegrales == true){licznik++;}
		}
		// Input.anyKey also reports mouse buttons, so held left and right buttons are excluded
		// here.
		if(( (Input.anyKey && ( !Input.GetMouseButton(0) ) && ( !Input.GetMouseButton(1) ) ) && MoznaGrac==true )  || licznik == 2 )
		{
			// RESET GRY !!!
			GameObject X = GameObject.Find("Mapa");
			X.GetComponent<Mapa>().Zapisz();
			
			
			Przegrales=false;
			Wygrales=false;
			MoznaGrac = false;
			licznik = 0;
			transform.position = new Vector3(0,0,0);
			Gra.transform.position = new Vector3(88f,88f,88f);
		}
	}
	
	void OnGUI () {
	}
}
