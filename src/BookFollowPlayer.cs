/*
 * Aligns this object horizontally with the player once, in Awake; its y and z stay as they are.
 */
using UnityEngine;

[System.Serializable]
public class BookFollowPlayer : MonoBehaviour {

	public GameObject player;


	public void Awake () {
		 Vector3 position = transform.position;
		 position.x = player.transform.position.x;
		 transform.position = position;
		




	}     
}
