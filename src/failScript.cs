/*
 * Failure dialog: each activation pauses the current vehicle and shows an interstitial; its
 * buttons reload scene 2 to restart or load scene 1 to go back.
 */
using UnityEngine;
using System;

public class failScript : MonoBehaviour
{

	public DialogButton restart;
	public DialogButton back;

	public VehicalManager vmgr;

	// Use this for initialization
	void Start ()
	{
		restart.TouchDown_Click_Event += new System.Action<UnityEngine.GameObject> (restartAction);
		back.TouchDown_Click_Event += new System.Action<UnityEngine.GameObject> (backAction);
	}

	/// <summary>
	/// Runs every time the dialog is enabled, so the pause and interstitial repeat on each failure.
	/// </summary>
	void OnEnable ()
	{
		vmgr.PauseCurrentVehical ();
		AdNetwork.showAdMobInterstitial ();
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void restartAction (GameObject sender)
	{
		Application.LoadLevel (2);
	}

	void backAction (GameObject sender)
	{
		Application.LoadLevel (1);
	}
}
