/*
 * Copies the inspector-assigned pip sprites into the static Obrazki table that Kostka indexes by
 * pip count. Each frame it shows the shadow with the win or lose panel according to the Menu
 * flags, or hides all three.
 */
using UnityEngine;

public class Gra : MonoBehaviour {
	
	public static Sprite[] Obrazki = new Sprite[7];
	public Sprite[] Obrazkii;
	public GameObject Cien;
	public GameObject Win;
	public GameObject Lose;
	void Awake () {
	
		// Filling the table in Awake makes it ready before any Kostka Start asks for a sprite;
		// Obrazkii must hold at most seven entries.
		for(int i = 0; i<Obrazkii.Length; i++){
			
			Obrazki[i] = Obrazkii[i];
		}
		
	}
	
	void Start () {
	
		for(int i = 0; i<Obrazkii.Length; i++){
			
			Obrazki[i] = Obrazkii[i];
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Menu.Wygrales){
			Cien.SetActive(true);
			Win.SetActive(true);
		}else if(Menu.Przegrales){
			
			Cien.SetActive(true);
			Lose.SetActive(true);
		}else{
			Cien.SetActive(false);
			Win.SetActive(false);
			Lose.SetActive(false);
		}
		
	}
	
	float X(float Procenty){
		return (Screen.width*Procenty)/100;
	}
	
	float Y(float Procenty){
		return (Screen.height*Procenty)/100;
		
	}
	
	bool Button(Rect r, Texture t, string s){
		
		GUI.DrawTexture(r, t);
		return GUI.Button(r, s);
		
	}
	
	void Label(Rect r, Texture t, string s){
		
		GUI.DrawTexture(r, t);
		GUI.Label(r, s);
		
	}
	
	void Label(Rect r, Texture t, string s, GUISkin gs){
		
		GUI.skin = gs;
		GUI.DrawTexture(r, t);
		GUI.Label(r, s);
	}
	
	
	void OnGUI(){
	
	
	
	}
	
}
