/*
 * Every frame, places this object one unit left of the player's x; y and z are untouched.
 */
using UnityEngine;

[System.Serializable]
public class SlenderKillFollowPlayer : MonoBehaviour {

	public GameObject player;
	//killer folows player

	void Update () {
	Vector3 position = transform.position;
	position.x = player.transform.position.x -1;
	transform.position = position;

	}     
}
