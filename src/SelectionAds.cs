/*
 * Shows a ready video ad only if the shared flag says none has been shown yet, then shows the
 * banner.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class SelectionAds : MonoBehaviour {
	void Start () {
		if (!GameConstants.videoAdShown && Advertisement.isReady()) {
			Advertisement.Show("defaultZone");
			GameConstants.videoAdShown = true;
		}
		AdNetwork.showAdMob ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
