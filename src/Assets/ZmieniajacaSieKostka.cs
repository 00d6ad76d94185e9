/*
 * While Menu.HowToPlay is 1, cycles through seven sprites, one per second; czas starts at 0.3, so
 * the first change comes after 0.7 seconds, and values above 1 reset the cycle.
 */
using UnityEngine;

public class ZmieniajacaSieKostka : MonoBehaviour {
	public Sprite[] Obrazki;
	float czas;
	int licznik;
	
	// Use this for initialization
	void Start () {
		licznik = 0;
		czas = 0.3f;
	}
	
	// Update is called once per frame
	void Update () {
		if(Menu.HowToPlay == 1)
		{
			czas+=Time.deltaTime;
			if(czas>=1.0f)
			{
				licznik++;
				if(licznik > 6)
				{
					licznik = 0;
				}
				GetComponent<SpriteRenderer>().sprite = Obrazki[licznik];
				czas=0.0f;
			}
		}
		if(Menu.HowToPlay > 1)
		{
			GetComponent<SpriteRenderer>().sprite = Obrazki[licznik];
			licznik=0;
			czas = 0.3f;
		}
	}
}
