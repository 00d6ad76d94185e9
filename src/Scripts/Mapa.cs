/*
 * Owns the 6 by 9 board as static cube tables and drives turns: turn 1 waits for the human's click
 * through ZglosKlikniecie, and other turns call analiza on the Gracz object named after the turn
 * number once a finished cube animation sets KolejnaTura. Update also handles loading a save and
 * resetting, and Zapisz stores the board, turn and players in PlayerPrefs.
 */
using UnityEngine;

public class Mapa : MonoBehaviour {
	
	public static GameObject[,] kostkaGO;
	public static Kostka[,] kostka;
	public static int Tura;
	public static int IloscGraczy;
	public static bool KolejnaTura;
	public static bool[] KtoPrzegral;
	public static int Wysokosc;
	public static int Szerokosc;
	
	void Start () {
		Szerokosc = 6;
		Wysokosc = 9;
		
		KolejnaTura = true;
		
		Tura = 1;
		
		kostka = new Kostka[Szerokosc, Wysokosc];
		kostkaGO = new GameObject[Szerokosc, Wysokosc];
		
		for(int i = 0; i<Szerokosc; i++){
			for(int j = 0; j<Wysokosc; j++){
				kostkaGO[i,j] = GameObject.Find(i.ToString()+""+j);
				kostka[i,j] = kostkaGO[i,j].GetComponent<Kostka>();
				kostka[i,j].Zeruj();
			}
		}
		
	}
	
 	void OnApplicationQuit(){
		Zapisz();
		PlayerPrefs.Save();
	}
	
	void OnApplicationPause(){
		Zapisz();				
	}
	
	/// <summary>
	/// Saves only while the game is undecided; a finished game clears MapaDoOdczytu so Continue
	/// hides. Keys are k or o plus column and row, and the name plus Zyje or AI for the Gracz
	/// objects named 1 to 8.
	/// </summary>
	public void Zapisz(){
		if(!Menu.Wygrales && !Menu.Przegrales){
			PlayerPrefs.SetInt("MapaDoOdczytu", 1);
			PlayerPrefs.SetInt("Tura", Tura);
			
			for(int i = 0; i<Szerokosc; i++){
				for(int j = 0; j<Wysokosc; j++){
					PlayerPrefs.SetInt("k"+i+""+j, kostka[i,j].kolor);
					PlayerPrefs.SetInt("o"+i+""+j, kostka[i,j].oczka);
				}
			}
			
			for(int i = 1; i < Wysokosc; i++){
				GameObject g = GameObject.Find(i.ToString());
				
				if(g.GetComponent<Gracz>().zyje){
					PlayerPrefs.SetInt(g.name+"Zyje", 1);
				}else{
					PlayerPrefs.SetInt(g.name+"Zyje", 0);
				}
				PlayerPrefs.SetInt(g.name+"AI", g.GetComponent<Gracz>().ai);
			}
		}else{
			PlayerPrefs.SetInt("MapaDoOdczytu", 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Holding A deletes every saved key.
		if(Input.GetKey(KeyCode.A)){
			PlayerPrefs.DeleteAll();
		}
		
		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKeyUp(KeyCode.Escape)){
				Zapisz();
			}
		}
		
		// Load: rebuilds the cube tables from the scene and restores each cube and player from the
		// save.
		if(Menu.Wczytaj){
			Menu.Wczytaj = false;
			Menu.Resetuj = false;
			KolejnaTura = true;
			
			Tura = PlayerPrefs.GetInt("Tura");
		
			kostka = new Kostka[Szerokosc, Wysokosc];
			kostkaGO = new GameObject[Szerokosc, Wysokosc];
			for(int i = 0; i<Szerokosc; i++){
				for(int j = 0; j<Wysokosc; j++){
					kostkaGO[i,j] = GameObject.Find(i.ToString()+""+j);
					kostka[i,j] = kostkaGO[i,j].GetComponent<Kostka>();
					kostka[i,j].Ustaw();
				}
			}
			for(int i = 1; i < Wysokosc; i++){
				GameObject g = GameObject.Find(i.ToString());
				
				g.GetComponent<Gracz>().Ustaw();
			}
		}
		
		
		
		if(Menu.Resetuj && Menu.MoznaGrac){
			Menu.Resetuj = false;
			KolejnaTura = true;
			
			Tura = 1;
			
			kostka = new Kostka[Szerokosc, Wysokosc];
			kostkaGO = new GameObject[Szerokosc, Wysokosc];
			for(int i = 0; i<Szerokosc; i++){
				for(int j = 0; j<Wysokosc; j++){
					kostkaGO[i,j] = GameObject.Find(i.ToString()+""+j);
					kostka[i,j] = kostkaGO[i,j].GetComponent<Kostka>();
					kostka[i,j].Zeruj();
				}
			}
			for(int i = 1; i < Wysokosc; i++){
				GameObject g = GameObject.Find(i.ToString());
				
				g.GetComponent<Gracz>().Zeruj();
			}
			// Quick start: makes 54 AI moves, one per cell, rotating through all players including
			// turn 1, then gives the first move to the human.
			if(Menu.SzybkiStart == 1){
				for(int i = 0; i<Wysokosc*Szerokosc; i++){
					
					GameObject g = GameObject.Find(Tura.ToString());
					
					g.GetComponent<Gracz>().analiza();
					
					Tura++;
					if(Tura >IloscGraczy){
						Tura = 1;
					}
					
					if(!g.GetComponent<Gracz>().zyje){
						KolejnaTura = true;
					}
					
					
				}
			}
			
			
			Tura = 1;
		}
		
		
		// A computer turn runs once per KolejnaTura; if the player is dead after analiza,
		// KolejnaTura is set again at once so the next player moves without waiting for an
		// animation.
		if(KolejnaTura && Menu.MoznaGrac){
			if(Tura != 1){
				
				GameObject g = GameObject.Find(Tura.ToString());
				
				g.GetComponent<Gracz>().analiza();
				
				KolejnaTura = false;
				Tura++;
				if(Tura >IloscGraczy){
					Tura = 1;
				}
				
				if(!g.GetComponent<Gracz>().zyje){
					KolejnaTura = true;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Zmien receives the turn number as the colour, so player numbers double as cube colours; the
	/// turn passes on only when the click was accepted.
	/// </summary>
	public static void ZglosKlikniecie(GameObject KliknietaKostka){
		bool Zmieniona = KliknietaKostka.GetComponent<Kostka>().Zmien(Tura);

		if(Tura  == 1 && Zmieniona){
			
			KolejnaTura = false;
			Tura++;
			if(Tura >IloscGraczy){
				Tura = 1;
			}
		}
	}
}
