/*
 * Each frame in scenes 1 to 5, places this object half a unit left of the player and above it,
 * keeping its own z; other scenes leave it where it is.
 */
using UnityEngine;

[System.Serializable]
public class follwplayerlight : MonoBehaviour {

	public GameObject player;

	public virtual void Start () {
	}

	/// <summary>
	/// Application.loadedLevel is the build index of the current scene, so each block below matches
	/// one index.
	/// </summary>
	public virtual void Update () {
        // Scene 1 uses a height of 1.6, so a player at (4, 2) puts the light at (3.5, 3.6).
        if(Application.loadedLevel == 1)
        {
            Vector3 lightPosition = transform.position;
            lightPosition.x = player.transform.position.x - 0.5f;
            transform.position = lightPosition;
            // Re-reads the position just written, so the x change carries into the y write.
            lightPosition = transform.position;
            lightPosition.y = player.transform.position.y + 1.6f;
            transform.position = lightPosition;
        }
        // Scenes 2 to 5 repeat the same steps with a height of 1 instead of 1.6.
        if(Application.loadedLevel == 2)
        {
            Vector3 lightPosition = transform.position;
            lightPosition.x = player.transform.position.x - 0.5f;
            transform.position = lightPosition;
            lightPosition = transform.position;
            lightPosition.y = player.transform.position.y + 1;
            transform.position = lightPosition;
        }
        if(Application.loadedLevel == 3)
        {
            Vector3 lightPosition = transform.position;
            lightPosition.x = player.transform.position.x - 0.5f;
            transform.position = lightPosition;
            lightPosition = transform.position;
            lightPosition.y = player.transform.position.y + 1;
            transform.position = lightPosition;
        }
        if (Application.loadedLevel == 4)
        {
            Vector3 lightPosition = transform.position;
            lightPosition.x = player.transform.position.x - 0.5f;
            transform.position = lightPosition;
            lightPosition = transform.position;
            lightPosition.y = player.transform.position.y + 1;
            transform.position = lightPosition;
        }
        if (Application.loadedLevel == 5)
        {
            Vector3 lightPosition = transform.position;
            lightPosition.x = player.transform.position.x - 0.5f;
            transform.position = lightPosition;
            lightPosition = transform.position;
            lightPosition.y = player.transform.position.y + 1;
            transform.position = lightPosition;
        }
	}

	public virtual void Main () {
	}
}
