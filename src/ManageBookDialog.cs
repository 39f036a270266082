using UnityEngine;
using System.Collections;

[System.Serializable]
public class ManageBookDialog : MonoBehaviour {

	public GameObject TEXT1;
	public GameObject TEXT2;
	public GameObject TEXT3;
	public GameObject CloseButton;
	public GameObject PanelText;
	public GameObject BookSprite;
	public GameObject MoveRight;
	public GameObject MoveUp;
	public GameObject MoveDown;
	public GameObject MoveLeft;
	public GameObject Player;

	public void Start () {
		////////fix for find book$
		PlayerPrefs.SetInt("FindBookCantSeeAgain", 1);    

		StartCoroutine( StartDialog() );

		BookSprite.SetActive(true);

		MoveRight.SetActive(false);
		MoveUp.SetActive(false);
		MoveDown.SetActive(false);
		MoveLeft.SetActive(false);


		// Deactivating Player also stops its scripts from updating until it is reactivated.
		Player.SetActive(false);




	}

	public IEnumerator StartDialog () {
		PanelText.SetActive(true);
		TEXT1.SetActive(true);

		    yield return new WaitForSeconds(6);

		TEXT1.SetActive(false);
		TEXT2.SetActive(true);

		    yield return new WaitForSeconds(6);

		TEXT2.SetActive(false);
		TEXT3.SetActive(true);

		    yield return new WaitForSeconds(6);

		CloseButton.SetActive(true);



	}

}
