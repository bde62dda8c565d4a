using UnityEngine;

public class GPAds: MonoBehaviour {
	void Awake() {
		AdNetwork.hideAdmob ();
		// Clearing the flag lets MMAds or SelectionAds show one video again.
		GameConstants.videoAdShown = false;
	}

	void Start () {
		AdNetwork.hideAdmob ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
