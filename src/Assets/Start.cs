/*
 * A click raises Menu.start, which Menu.Update consumes to reveal the game.
 */
using UnityEngine;

public class Start : MonoBehaviour {
	
	void OnMouseDown()
	{
		Menu.start = true;
		Menu.Resetuj = true;
	}
}
