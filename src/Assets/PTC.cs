using UnityEngine;

public class PTC : MonoBehaviour {
	
	public Sprite[] Cyferki;
	
	public void UStaw()
	{
		GetComponent<SpriteRenderer>().sprite = Cyferki[Menu.PoziomTrudnosci];
	}
}
