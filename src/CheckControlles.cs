/*
 * Each frame, decides whether four on-screen buttons are visible, based on the text panel's state
 * and on level1fix, which on and off set from outside.
 */
using UnityEngine;

[System.Serializable]
public class CheckControlles : MonoBehaviour {

	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject TextPanel;
	public bool level1fix = false;


	void Update(){
		if(level1fix == false){ 
			if(TextPanel.active == true){
				button1.SetActive(false);
				button2.SetActive(false);
				button3.SetActive(false);
				button4.SetActive(false);
			}

			if(TextPanel.active == false){
				button1.SetActive(true);
				button2.SetActive(true);
				button3.SetActive(true);
				button4.SetActive(true);
			}


		}
		



		// This block runs after the panel check. In scene index 1 with level1fix false, the
		// buttons therefore end up hidden even when the panel is inactive; with it true, they are
		// shown.
		if(Application.loadedLevel == 1){
			if(level1fix == false){
				button1.SetActive(false);
				button2.SetActive(false);
				button3.SetActive(false);
				button4.SetActive(false);
			}
			if(level1fix == true){ 
				button1.SetActive(true);
				button2.SetActive(true);
				button3.SetActive(true);
				button4.SetActive(true);

			}

		}

		
	}
  

	public void on() {

		level1fix = true;
	}

	public void off() {

		level1fix = false;
	}


}
