/*
 * Toggles the Szybki Start flag between 0 and 1 and saves it; the first child is a check mark,
 * shown only while the flag is 1.
 */
using UnityEngine;

public class SzybkiStart : MonoBehaviour {
	
	public Sprite Zaznaczony;
	public Sprite Odznaczony;
	// Use this for initialization
	void Start () {
		// The stored value replaces this 1; a missing key loads as 0, so the flag starts
		// unchecked.
		Menu.SzybkiStart = 1;
		Menu.SzybkiStart = PlayerPrefs.GetInt("Szybki Start");
		if(Menu.SzybkiStart==0)
		{
			transform.GetChild(0).gameObject.SetActive(false);
		}
		else{transform.GetChild(0).gameObject.SetActive(true);}
	}
	
	void OnMouseDown()
	{
		if(Menu.SzybkiStart==0)
		{Menu.SzybkiStart=1;}
		else{Menu.SzybkiStart=0;}
		
		
		PlayerPrefs.SetInt("Szybki Start",Menu.SzybkiStart);
		
		if(Menu.SzybkiStart==0)
		{
			transform.GetChild(0).gameObject.SetActive(false);
		}
		else{transform.GetChild(0).gameObject.SetActive(true);}
	}
}
