using UnityEngine;

[System.Serializable]
public class LoadingBar : MonoBehaviour {

	/// <summary>
	/// The menu's Start button shows this bar; it loads the first level as soon as it starts.
	/// </summary>
	public void Start () {
		Application.LoadLevel("Level1");
	}
}
