using UnityEngine;

[System.Serializable]
public class GoogleServices : MonoBehaviour {

	/// <summary>
	/// Sent by the menu one second after it starts; the achievements below count only once signed in.
	/// </summary>
	public void singin () {
		Social.localUser.Authenticate((bool success) => {});
	}

	public void GotKilledFirstTimeachi () {
		Social.ReportProgress("GotKilledFirstTime", 100, (bool success) => {});
	}

	public void FoundSecretBookACHI () {
		Social.ReportProgress("FoundSecretBook", 100, (bool success) => {});
	}

	public void FoundBrotherShoeACHI () {
		Social.ReportProgress("FoundBrotherShoe", 100, (bool success) => {});
	}
}
