/*
 * On first contact with a Player-tagged object, calls turnonCanvas on scripts and destroys itself;
 * it removes itself at start when the ComeFromRandomRoom4 pref is 1.
 */
using UnityEngine;

[System.Serializable]
public class CollisonWallsTrapLEVEL4 : MonoBehaviour {

	public GameObject scripts;

	void Start () {
		if(PlayerPrefs.GetInt("ComeFromRandomRoom4") == 1)
		Destroy(gameObject);
	}     

	void OnCollisionEnter2D(Collision2D coll) {
        if(coll.gameObject.tag == "Player"){
        	print("wallstrap");
			scripts.SendMessage("turnonCanvas");
			Destroy(gameObject);
			
            

        }
   	}  


}
