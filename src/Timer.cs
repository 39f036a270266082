/*
 * Counts number down by one each second, starting one second in; while StartBool is set, Update
 * shows the count and, once it drops below zero, shows gameover and plays a scream.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Timer : MonoBehaviour {
	public Text selftext;
    public bool StartBool;
    public GameObject gameover;

	public AudioClip Scream;

    public int number;

	public virtual void Start () {
		InvokeRepeating("loadone", 1f, 1f);
	}

	public virtual void loadone () {
			number--;
	}

	public virtual void Update () {
        if(StartBool == true){
            if(number < 0){
				print("Done");
				// Cleared so the game-over step runs only once.
				StartBool = false;
                gameover.SetActive(true);
				this.GetComponent<AudioSource>().PlayOneShot(Scream);
            }
            selftext.text = number.ToString("f2");
        }
	}

	public virtual void Main () {
	}
}
