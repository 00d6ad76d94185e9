using UnityEngine;

public class Palec : MonoBehaviour {
	
	public bool Start = false;
	
	// Update is called once per frame
	void Update () {
		if(Menu.HowToPlay == 1)
		{
			Start = false;
			animation.Play("Palec");
			
			
		}
		else if(animation.isPlaying == true)
		{
			// Runs only while the clip still plays after HowToPlay leaves 1.
			Start = true;
			animation.Stop("Palec");
		}
	}
}
