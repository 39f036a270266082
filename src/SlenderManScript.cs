/*
 * On scene index 2, plays two clips at once and shows an effect sprite, then a coroutine hides the
 * buttons and player, waits 1.5 seconds, and swaps this object and the player light for the
 * game-over canvas.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SlenderManScript : MonoBehaviour {

	public GameObject PlayerLight;
	public GameObject MainCamreaAnimationShake;
	public GameObject CanvasButtons;
	public GameObject GameOverCanvas;
	public GameObject Player;
	public GameObject DieEffectSprite;
	public GameObject SelfActive;

	public AudioClip Scream;
	public AudioClip Stab;

	public virtual void Start () {
        if (Application.loadedLevel == 2)
        {
            // PlayOneShot lets both clips overlap on the same AudioSource.
            this.GetComponent<AudioSource>().PlayOneShot(Stab);
			this.GetComponent<AudioSource>().PlayOneShot(Scream);
			DieEffectSprite.SetActive(true);

			StartCoroutine(SlenderManAppringEffect());
        }
	}

	public virtual IEnumerator SlenderManAppringEffect () {
		CanvasButtons.SetActive(false);
		Player.SetActive(false);

      
        yield return new WaitForSeconds(1.5f);
        SelfActive.SetActive(false);
        PlayerLight.SetActive(false);
        GameOverCanvas.SetActive(true);
	}

	public virtual void Main () {
	}
}
