/*
 * A single board cube holding an owner colour and a pip count that choose its sprite from
 * Gra.Obrazki and its tint. Zmien adds a pip for a colour once no other cube is mid-animation; a
 * cube passing 6 pips resets to 1 and pushes a pip of that colour into each orthogonal neighbour,
 * which can chain. Zmien then recomputes win and lose for colour 1, and Update plays the change
 * and return animations before setting Mapa.KolejnaTura so the next turn can start.
 */
using UnityEngine;

public class Kostka : MonoBehaviour {
	
	public int kolor; //0-szary, 1-niebieski, 2-czerwony, 3-zielony, 4-żółty, 5-błękitny, 6-malinowy, 7-pomarańczowy, 8-Czarny
	public int oczka; //liczba oczek na kostce (0-1,1-1,2-2,3-3,4-4,5-5,6-6)
	public bool flaga;
	public int team;
	private bool Animuj;
	private bool CzekajNaKoniecAnimacji;
	
	void Start () {
		team = kolor;
		flaga = true;
		Ustawkolor();
	}
	
	public void Ustaw(){
		kolor = PlayerPrefs.GetInt("k"+name);
		oczka = PlayerPrefs.GetInt("o"+name);
		team = kolor;
		flaga = true;
		Ustawkolor();
	}
	
	public void Zeruj(){
		
		oczka = 0;
		kolor = 0;
		team = kolor;
		flaga = true;
		Ustawkolor();
		// Jumps the default clip to its first frame so a reset cube keeps no animation pose.
		gameObject.SampleAnimation(animation.clip, 0);
	}
	
	// Update is called once per frame
	void Update () {
		// Two stages: when the change clip ends, the return clip starts and the new sprite and
		// tint are applied; when that ends too, the turn is handed back to Mapa.
		if(Animuj){
			if(!gameObject.animation.isPlaying){
				Animuj = false;
				CzekajNaKoniecAnimacji = true;
				animation.Play("Powrot");
				Ustawkolor();
			}
		}
		if(!Animuj){
			if(!gameObject.animation.isPlaying){
				if(CzekajNaKoniecAnimacji){
					Animuj = false;
					CzekajNaKoniecAnimacji = false;
					Mapa.KolejnaTura = true;
				}
			}
		}
		
	}
	
	void Ustawkolor(){
		GetComponent<SpriteRenderer> ().sprite = Gra.Obrazki [oczka];
		Color nowykolor = new Color(1f, 1f, 1f, 1f); //kolor Biały
		
		switch(kolor){
		case 1: 
				nowykolor = new Color(0.3f, 0.3f, 1f, 1f); //kolor Niebieski
				break;
		case 2: 
				nowykolor = new Color(1f, 0.3f, 0.3f, 1f); //kolor Czerwony
				break;
		case 3: 
				nowykolor = new Color(0.3f, 1f, 0.30f, 1f); //kolor Zielony
				break;
		case 4: 
				nowykolor = new Color(1f, 1f, 0.3f, 1f); //kolor Żółty
				break;
		case 5: 
				nowykolor = new Color(0.3f, 1f, 1f, 1f); //kolor Błękitny
				break;
		case 6: 
				nowykolor = new Color(1f, 0.3f, 1f, 1f); //kolor Malinowy
				break;
		case 7: 
				nowykolor = new Color(1f, 0.4f, 0f, 1f); //kolor pomarańczowy
				break;
		case 8: 
				nowykolor = new Color(0.3f, 0.3f, 0.3f, 1f); //kolor czarny
				break;
		}
		
		renderer.material.SetColor("_Color", nowykolor);
	}
	
	/// <summary>
	/// Same as Zmien without the animation check or the win test, so a chain of overflows spreads
	/// across the board through recursion.
	/// </summary>
	public void ZmienBezSprawdzania(int Kolor){
		kolor = Kolor;
		oczka++;
		if(oczka>6){
					oczka = 1;
					GameObject kostkaOGO;
					// Cube names are two digits, column then row; the limits 5 and 8 keep
					// neighbours on the 6 by 9 board.
					int x = int.Parse(name[0].ToString());
					int y = int.Parse(name[1].ToString());
					if(x > 0){
						kostkaOGO = GameObject.Find((x-1).ToString()+""+y);
						kostkaOGO.GetComponent<Kostka>().ZmienBezSprawdzania(Kolor);
					}
					if(x < 5){
						kostkaOGO = GameObject.Find((x+1).ToString()+""+y);
						kostkaOGO.GetComponent<Kostka>().ZmienBezSprawdzania(Kolor);
					}
					if(y > 0){
						kostkaOGO = GameObject.Find((x).ToString()+""+(y-1));
						kostkaOGO.GetComponent<Kostka>().ZmienBezSprawdzania(Kolor);
					}
					if(y < 8){
						kostkaOGO = GameObject.Find((x).ToString()+""+(y+1));
						kostkaOGO.GetComponent<Kostka>().ZmienBezSprawdzania(Kolor);
					}
			}
			Animuj = true;
			animation.Play("Zmiana");	
	}
	
	public bool Zmien(int Kolor){
		bool Mozna = true;
		
		for(int i = 0; i< Mapa.Szerokosc; i++){
			for(int j = 0; j< Mapa.Wysokosc; j++){
				GameObject k = GameObject.Find(i.ToString()+""+j);
				if(k.animation.isPlaying){
					if(k.GetComponent<Kostka>().oczka != 1){ //Jeśli jakaś kostka się obraca
						Mozna = false;						 //To zmiana kostki będzie możliwa
					}										 //Dopiero jak się obrócą wszyskie kostki
				}
			}
		}
		
		if(Mozna){
			kolor = Kolor;
			oczka++;
			
			if(oczka>6){
				
				oczka = 1;
				GameObject kostkaOGO;
				int x = int.Parse(name[0].ToString());
				int y = int.Parse(name[1].ToString());
				if(x > 0){
					kostkaOGO = GameObject.Find((x-1).ToString()+""+y);
					kostkaOGO.GetComponent<Kostka>().ZmienBezSprawdzania(Kolor);
				}
				if(x < 5){
					kostkaOGO = GameObject.Find((x+1).ToString()+""+y);
					kostkaOGO.GetComponent<Kostka>().ZmienBezSprawdzania(Kolor);
				}
				if(y > 0){
					kostkaOGO = GameObject.Find((x).ToString()+""+(y-1));
					kostkaOGO.GetComponent<Kostka>().ZmienBezSprawdzania(Kolor);
				}
				if(y < 8){
					kostkaOGO = GameObject.Find((x).ToString()+""+(y+1));
					kostkaOGO.GetComponent<Kostka>().ZmienBezSprawdzania(Kolor);
				}
			}
			Animuj = true;
			animation.Play("Zmiana");	
		}
		
		
		// Colour 1 loses when no cube is colour 1 or grey and wins when every cube is colour 1;
		// both flags are written even when the move was refused.
		bool Przegral = true;
		bool Wygral = true;
		
		for(int i = 0; i< Mapa.Szerokosc; i++){
			for(int j = 0; j< Mapa.Wysokosc; j++){
				GameObject k = GameObject.Find(i.ToString()+""+j);
				if(k.GetComponent<Kostka>().kolor == 1 || k.GetComponent<Kostka>().kolor == 0){
					Przegral = false;
				}
				
				if(k.GetComponent<Kostka>().kolor != 1){
					Wygral = false;
				}
			}
		}
		
		Menu.Przegrales = Przegral;
		Menu.Wygrales = Wygral;
		return Mozna;
	}
	
	/// <summary>
	/// The human player, turn 1, may click only grey or own cubes, and only while KolejnaTura is
	/// set.
	/// </summary>
	void OnMouseDown(){
		if(Mapa.Tura == 1 && Mapa.KolejnaTura){
			if(kolor == 1 || kolor == 0){
				Mapa.ZglosKlikniecie(gameObject);
			}
		}
	}
	
}
