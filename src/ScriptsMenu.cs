/*
 * Main menu logic: shows the stored coin count every frame, plays a click sound and shows a
 * loading bar on request, and on start sends a sign-in message after one second and sometimes
 * shows a video canvas for 6.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScriptsMenu : MonoBehaviour
{
	public GameObject MainCamrea;

	public GameObject scripts;

	public GameObject loadingBar;

	public AudioClip ButtonClicked;

	public GameObject videoCanvas;

	public Text CoinsAmount;

	public virtual void Update()
	{
		// Concatenating with an empty string turns the stored int into text.
		CoinsAmount.text = string.Empty + PlayerPrefs.GetInt("CoinsAmount");
	}

	public virtual void ButtonClickedSound()
	{
		GetComponent<AudioSource>().PlayOneShot(ButtonClicked);
	}

	public virtual void StartGame()
	{
		loadingBar.SetActive(true);
	}

	public virtual void Start()
	{
		StartCoroutine_Auto(SignInGoogleServices());
		// The int overload of Random.Range excludes its upper bound, so this yields 1 or 2 and the
		// video shows about half the time.
		int videoRoll = UnityEngine.Random.Range(1, 3);
		if (videoRoll == 1)
		{
			StartCoroutine_Auto(StartCounting());
			videoCanvas.SetActive(true);
		}
	}

	public virtual System.Collections.IEnumerator StartCounting()
	{
		yield return new WaitForSeconds(6.5f);
		videoCanvas.SetActive(false);
	}

	public virtual System.Collections.IEnumerator SignInGoogleServices()
	{
		yield return new WaitForSeconds(1);
		print("SignInGoogle");
		scripts.SendMessage("singin");
	}

	public virtual void Main()
	{
	}
}
