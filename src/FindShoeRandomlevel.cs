/*
 * Plays a timed dialog. It opens the text panel with the first line for four seconds, swaps to the
 * second line for three seconds, then closes the panel, leaving the second line's object active.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FindShoeRandomlevel : MonoBehaviour {

	public GameObject PanelText;
	public GameObject ThisIsmybrothershoeTEXT;
	public GameObject whereisHeText;

	public IEnumerator ShoeDialog() {

		PanelText.SetActive(true);
		ThisIsmybrothershoeTEXT.SetActive(true);
		whereisHeText.SetActive(false);

	    yield return new WaitForSeconds(4);
		ThisIsmybrothershoeTEXT.SetActive(false);
		whereisHeText.SetActive(true);

		  yield return new WaitForSeconds(3);

		PanelText.SetActive(false);




	}


}
