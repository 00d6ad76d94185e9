/*
 * Shows the difficulty digit sprite, using Menu.PoziomTrudnosci directly as the index.
 */
using UnityEngine;

public class PTC : MonoBehaviour {
	
	public Sprite[] Cyferki;
	
	public void Ustaw()
	{
		GetComponent<SpriteRenderer>().sprite = Cyferki[Menu.PoziomTrudnosci];
	}
}
