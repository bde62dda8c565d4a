/*
 * Success dialog: each activation pauses the vehicle and shows an interstitial; Next advances the
 * saved level and reloads scene 2, Back loads scene 1.
 */
using UnityEngine;
using System;

public class successScript : MonoBehaviour {

	public DialogButton next;
	public DialogButton back;

	public VehicalManager vmgr;

	// Use this for initialization
	void Start () {
		next.TouchDown_Click_Event += new System.Action<UnityEngine.GameObject> (nextLevel);
		back.TouchDown_Click_Event += new System.Action<UnityEngine.GameObject> (backAction);
	}

	void OnEnable(){
		vmgr.PauseCurrentVehical ();
		AdNetwork.showAdMobInterstitial ();
	}

	// Update is called once per frame
	void Update () {
	
	}

	void nextLevel(GameObject sender){
		// Levels wrap after 10: a stored 10 becomes 11 and resets to 1, and a missing key reads as
		// 0, giving 1.
		int next = PlayerPrefs.GetInt (GameConstants.keyForLevel) + 1;
		if (next > 10)
			next = 1;
		PlayerPrefs.SetInt (GameConstants.keyForLevel, next);
		PlayerPrefs.Save ();
		Application.LoadLevel (2);
	}

	void backAction(GameObject sender){
		Application.LoadLevel (1);
	}
}
