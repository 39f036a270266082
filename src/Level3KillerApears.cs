/*
 * Runs the scene's opening sequence. Awake hides the images of every object tagged
 * MovingButtonsUiTag. A coroutine chain then flashes the killer with a sound, shows two dialog
 * lines, sends off to scripts and shows those images again. The whole chain takes 1.5 + 2 + 0.7 +
 * 2 + 3 = 9.2 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level3KillerApears : MonoBehaviour {

	public GameObject Killer;
	public AudioClip ScaryAppearingSound;


	public GameObject WhatwasthatText;
	public GameObject IneedToGetOutOfHereTEXT;
	public GameObject PanelText;

	public GameObject scripts;


	public void Awake () {

		
		// Only the Image component is disabled, so the objects stay active and
		// FindGameObjectsWithTag can find them again in StartingDialog.
		GameObject[] movingButtons = GameObject.FindGameObjectsWithTag("MovingButtonsUiTag");
		for(int i = 0;i < movingButtons.Length;i++){

			movingButtons[i].GetComponent<UnityEngine.UI.Image>().enabled = false;

		}

		StartCoroutine( KillerAppearFunction() );

	}     

	public IEnumerator KillerAppearFunction() {

			yield return new WaitForSeconds(1.5f);

			GetComponent<AudioSource>().PlayOneShot(ScaryAppearingSound);

			Killer.SetActive(true);

			yield return new WaitForSeconds(2);

			Killer.SetActive(false);

			yield return new WaitForSeconds(0.7f);

	

			StartCoroutine( StartingDialog() ); 

	}

	public IEnumerator StartingDialog() {

		PanelText.SetActive(true);
		WhatwasthatText.SetActive(true);

		yield return new WaitForSeconds(2);

		WhatwasthatText.SetActive(false);
		IneedToGetOutOfHereTEXT.SetActive(true);

		yield return new WaitForSeconds(3);

		scripts.SendMessage("off");

		PanelText.SetActive(false);

		GameObject[] movingButtons = GameObject.FindGameObjectsWithTag("MovingButtonsUiTag");
		for(int i = 0;i < movingButtons.Length;i++){

			movingButtons[i].GetComponent<UnityEngine.UI.Image>().enabled = true;

		}



	}



	public void KillAnyBody(){



	}



}
