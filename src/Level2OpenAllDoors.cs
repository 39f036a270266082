/*
 * Enables the 2D colliders on Door2 and Door3 when OpenAllDoors is called.
 */
using UnityEngine;

[System.Serializable]
public class Level2OpenAllDoors : MonoBehaviour {

	public GameObject Door2;
	public GameObject Door3;

	public void OpenAllDoors () {

		Door2.GetComponent<Collider2D>().enabled = true;
		Door3.GetComponent<Collider2D>().enabled = true;


	}     
}
