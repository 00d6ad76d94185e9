/*
 * Displays the player-count digit sprite, choosing Cyferki[n-1] for n players.
 */
using UnityEngine;

public class IG : MonoBehaviour {
	
	public Sprite[] Cyferki;
	
	public void Ustaw()
	{
		GetComponent<SpriteRenderer>().sprite = Cyferki[Mapa.IloscGraczy-1];
	}
}
