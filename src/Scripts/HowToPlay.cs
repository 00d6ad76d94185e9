/*
 * Tutorial: clicking this object moves the Menu object off screen and starts the slides. While the
 * game is not running, each mouse press shows the next of three slides, and the press after the
 * last hides them and brings the menu back.
 */
using UnityEngine;

public class HowToPlay : MonoBehaviour {
	
	public GameObject[] Slajdy;
	public int NumerSlajdu;
	
	void Start () {
		NumerSlajdu = -1;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!Menu.MoznaGrac && Input.GetMouseButtonDown(0) && Menu.HowToPlay != 0){
			NumerSlajdu++;
			if(NumerSlajdu == 3){
				NumerSlajdu	= -1;
				Menu.HowToPlay = 0;
				Slajdy[0].SetActive(false);
				Slajdy[1].SetActive(false);
				Slajdy[2].SetActive(false);
				
				GameObject g = GameObject.Find("Menu");
				g.transform.position = new Vector3(0, 0, 0);
			}else{
				Slajdy[0].SetActive(false);
				Slajdy[1].SetActive(false);
				Slajdy[2].SetActive(false);
				
				Slajdy[NumerSlajdu].SetActive(true);
			}
		}
	}
	
	void OnMouseDown(){
		Menu.HowToPlay = 1;
		
		GameObject g = GameObject.Find("Menu");
		g.transform.position = new Vector3(88f, 88f, 88f);
	}
}
