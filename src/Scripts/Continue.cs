/*
 * Shows the continue button only while a saved map exists and no reset is pending, by moving it on
 * or off screen; a click asks Mapa to reload the save.
 */
using UnityEngine;

public class Continue : MonoBehaviour {
	
	void Start () {
		if(PlayerPrefs.GetInt("MapaDoOdczytu") == 1){
			Menu.Wczytaj = true;
			transform.position = new Vector3(-1f, -0.55f, 0f);
		}else{
			transform.position = new Vector3(88f, 88f, 88f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Menu.Resetuj || PlayerPrefs.GetInt("MapaDoOdczytu") != 1){
			transform.position = new Vector3(88f, 88f, 88f);
		}else if(!Menu.MoznaGrac && Menu.HowToPlay == 0){
			transform.position = new Vector3(-1f, -0.55f, 0f);
		}
	}
	
	
	void OnMouseDown(){
		Menu.start = true;
		Menu.Wczytaj = true;
	}
}
