/*
 * On Start, asks the Scripts object to run its FoundSecretBookACHI handler.
 */
using UnityEngine;

[System.Serializable]
public class FindBookAchi : MonoBehaviour {

	public GameObject Scripts;

	public void Start () {

		Scripts.SendMessage("FoundSecretBookACHI");
		print("yay2"); 

	}        
}
