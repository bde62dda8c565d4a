/*
 * Loads the ad network on wake, then shows the banner and, if the shared flag allows, one ready
 * video ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MMAds: MonoBehaviour {
	void Awake() {
		AdNetwork.loadAdNetwork ();
	}

	void Start () {
		AdNetwork.showAdMob ();
		if (!GameConstants.videoAdShown && Advertisement.isReady()) {
			Advertisement.Show("defaultZone");
			GameConstants.videoAdShown = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
