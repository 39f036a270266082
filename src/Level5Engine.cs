/*
 * Drives a scripted ending scene. Start chains three dialog coroutines (Matt's panel, Jack's
 * panel, then TV lines) that end by showing the pick-up button. TVMoreDialog continues with more
 * TV lines and finally reveals the two kill choices and names under a heartbeat camera animation.
 * ShootOneOfThem closes the scene by swapping music, flashing a white screen and stopping that
 * animation. Each coroutine starts the next only at its end, so the dialogs never overlap.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level5Engine : MonoBehaviour {

	public GameObject KillRed;
	public GameObject KillBlue;

	public GameObject JackName;
	public GameObject MattName;

	public GameObject PanelMatt;
	public GameObject Text1MATT;
	public GameObject Text2MATT;

	public GameObject PanelJACK;
	public GameObject Text1JACK;
	public GameObject Text2JACK;

	public GameObject MainPlayerPanel;
	public GameObject Text1MainPlayer;
	public GameObject Text2MainPlayer;

	public GameObject Text1TV;
	public GameObject Text2TV;
	public GameObject Text3TV;
	public GameObject Text4TV;
	public GameObject Text5TV;
	public GameObject Text6TV;
	public GameObject Text7TV;
	public GameObject Text8Timer;

	public GameObject GoodText;

	public GameObject GunSprite;
	public GameObject PickUpSpicealButton;
	public AudioClip PickUpGunSound;
	public AudioClip ShootSound;

	public GameObject MainCamrea;
	public GameObject WhiteScreen;
	public GameObject TvScreen;
	public GameObject BGmusicHorror;
	public GameObject BGPEARC;
	public GameObject thanks;
	public GameObject namelogo;





	/// <summary>
	/// Leaves KillRed, KillBlue and Text8Timer as they are; only the music, logo, TV screen, white
	/// screen and names change.
	/// </summary>
	public void ShootOneOfThem(){

		BGmusicHorror.SetActive(false);
		BGPEARC.SetActive(true);

		namelogo.SetActive(true);
		thanks.SetActive(true);


		// PlayOneShot uses the AudioSource on this same object, as TVMoreDialog does.
		GetComponent<AudioSource>().PlayOneShot(ShootSound);
		WhiteScreen.SetActive(true);
		TvScreen.SetActive(false);
		MainCamrea.GetComponent<Animation>().Stop("HeartBeep");
		
		JackName.SetActive(false);
		MattName.SetActive(false);
		
	}

	public void Start () {
		StartCoroutine( StartEngine() );
		       

	}


	/// <summary>
	/// Matt's panel opens 2 s after Start, shows the first line for 6 s and the second for 7 s;
	/// JackDiloag starts when the panel closes, at 15 s.
	/// </summary>
	public IEnumerator StartEngine() {

			yield return new WaitForSeconds(2);
	        PanelMatt.SetActive(true);
			Text1MATT.SetActive(true);

			yield return new WaitForSeconds(6);
			Text1MATT.SetActive(false);
			Text2MATT.SetActive(true);

			yield return new WaitForSeconds(7);
			PanelMatt.SetActive(false);

			StartCoroutine( JackDiloag() );

    }

    /// <summary>
    /// Same timing as Matt's dialog, so Jack's panel is open from 16 s to 29 s after Start.
    /// </summary>
    public IEnumerator JackDiloag() {
			yield return new WaitForSeconds(1);
	        PanelJACK.SetActive(true);
			Text1JACK.SetActive(true);

			yield return new WaitForSeconds(6);
			Text1JACK.SetActive(false);
			Text2JACK.SetActive(true);

			yield return new WaitForSeconds(7);
			PanelJACK.SetActive(false);

			StartCoroutine( TvDialog() );

    }

    	/// <summary>
    	/// Text1TV appears at 31 s and Text2TV with the pick-up button at 35 s after Start; Text2TV
    	/// stays up until TVMoreDialog hides it.
    	/// </summary>
    	public IEnumerator TvDialog() {


			yield return new WaitForSeconds(2);

			Text1TV.SetActive(true);

			yield return new WaitForSeconds(4);
			Text1TV.SetActive(false);
			Text2TV.SetActive(true);
			PickUpSpicealButton.SetActive(true);

    	
    }

    		/// <summary>
    		/// GoodText shows for 3 s, then Text3TV to Text7TV for 5 s each, so the timer text,
    		/// kill buttons and names appear 28 s after this starts.
    		/// </summary>
    		public IEnumerator TVMoreDialog() {

    			GetComponent<AudioSource>().PlayOneShot(PickUpGunSound);
    			GunSprite.SetActive(false);
    			Text2TV.SetActive(false);

    			GoodText.SetActive(true);

				yield return new WaitForSeconds(3);
				GoodText.SetActive(false);
				Text3TV.SetActive(true);

				yield return new WaitForSeconds(5);
				Text3TV.SetActive(false);
				Text4TV.SetActive(true);

				yield return new WaitForSeconds(5);
				Text4TV.SetActive(false);
				Text5TV.SetActive(true);

				yield return new WaitForSeconds(5);
				Text5TV.SetActive(false);
				Text6TV.SetActive(true);

				yield return new WaitForSeconds(5);
				Text6TV.SetActive(false);
				Text7TV.SetActive(true);

				yield return new WaitForSeconds(5);
				// HeartBeep is stopped by name in ShootOneOfThem, so both clip names must match.
				MainCamrea.GetComponent<Animation>().Play("HeartBeep");

				Text7TV.SetActive(false);
				Text8Timer.SetActive(true);

				KillRed.SetActive(true);
				JackName.SetActive(true);
				MattName.SetActive(true);
				KillBlue.SetActive(true);

				
			}




}
