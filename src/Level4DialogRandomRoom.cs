/*
 * Shows the missing-books line in the text panel for four seconds, with the InDialog pref set to 1
 * for that span and back to 0 afterwards; ShoeBrotherSetOff is hidden and stays hidden.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level4DialogRandomRoom : MonoBehaviour {

	public GameObject PanelText;
	public GameObject ShoeBrotherSetOff;
	public GameObject MissingBooks;

	public IEnumerator MissingBooksDialog() {
		PlayerPrefs.SetInt("InDialog", 1);
		PanelText.SetActive(true);
		ShoeBrotherSetOff.SetActive(false);
		MissingBooks.SetActive(true);
		yield return new WaitForSeconds(4);

		MissingBooks.SetActive(false);
		PanelText.SetActive(false);
		PlayerPrefs.SetInt("InDialog",0);

	}


}
