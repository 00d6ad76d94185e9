/*
 * Loads the saved player count (4 when absent, since GetInt yields 0); each click advances it,
 * wrapping 8 back to 2, saves it and redraws the digit.
 */
using UnityEngine;

public class IloscGraczy : MonoBehaviour {
	
	public GameObject C;
	// Use this for initialization
	void Start () {
		Mapa.IloscGraczy = PlayerPrefs.GetInt("Ilosc Graczy");
		if(Mapa.IloscGraczy == 0)
		{
			Mapa.IloscGraczy = 4;
		}
		C.GetComponent<IG>().Ustaw();
	}
	
	void OnMouseDown()
	{
		Mapa.IloscGraczy++;
		if(Mapa.IloscGraczy > 8)
		{
			Mapa.IloscGraczy = 2;
		}

		PlayerPrefs.SetInt("Ilosc Graczy",Mapa.IloscGraczy);
		C.GetComponent<IG>().Ustaw();
		
	}
}
