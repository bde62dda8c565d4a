// Plays the Unity engine's part for the game's scripts: lays out the scenes in code, sends Awake, OnEnable,
// Start and the frames' updates in Unity's order, and turns lines of standard input into frames and taps.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

class Program
{
	/// <summary>
	/// Objects of the current scene that get Awake, OnEnable, Start and every frame's messages; a
	/// dialog joins it only once the input opens it.
	/// </summary>
	static List<GameObject> shown = new List<GameObject> ();
	/// <summary>
	/// Dialogs keyed "fail" and "success", built with the scene but outside shown, so they get no
	/// message until opened.
	/// </summary>
	static Dictionary<string, GameObject> dialogs = new Dictionary<string, GameObject> ();
	/// <summary>
	/// Keyed as dialog name, a space and button name, the same key that tap builds.
	/// </summary>
	static Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject> ();
	static GameObject dialog;
	static Rigidbody body;
	static WheelCollider wheelCollider;
	static Transform view, tyre;

	static void Main (string[] args)
	{
		if (args.Length > 0 && args[0] == "android")
			Application.platform = RuntimePlatform.Android;
		// Every frame of every update message then uses this fixed step of 0.02 seconds.
		Time.deltaTime = 0.02f;
		// Only records scene 0; the first pass of the loop below builds it.
		Application.LoadLevel (0);
		// Starts with an empty line, so scene 0 is built before any input is read; ends when
		// ReadLine gives null at the end of input.
		for (string line = ""; line != null; line = Console.ReadLine ()) {
			try {
				Run (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
			} catch (Exception e) when (!(e is TargetInvocationException)) {
				Console.WriteLine ("skipped: " + line);
			}
			// A scene asked for during the line, by input or by a script, is built only after the
			// whole line ran, so the rest of a frames loop still goes to the old scene; -1 means
			// none was asked for.
			if (Application.loadedLevel >= 0)
				Load (Application.loadedLevel);
			Application.loadedLevel = -1;
		}
	}

	static void Run (string[] words)
	{
		switch (words.Length == 0 ? "" : words[0]) {
		case "": break;
		case "level": Application.LoadLevel (int.Parse (words[1])); break;
		case "velocity": body.velocity = new Vector3 (float.Parse (words[1]), float.Parse (words[2]), float.Parse (words[3])); break;
		case "rpm": wheelCollider.rpm = float.Parse (words[1]); break;
		case "frames":
			// Each frame sends FixedUpdate, then Update, then LateUpdate, each to every shown
			// object.
			for (int i = int.Parse (words[1]); i > 0; i--)
				Send (shown, "FixedUpdate", "Update", "LateUpdate");
			// Only gameplay sets body; "held" marks a vehicle paused by a dialog.
			if (body != null)
				Console.WriteLine ("camera " + view.rotation + " tyre " + tyre.rotation + " vehicle " + body.velocity + (body.isKinematic ? " held" : ""));
			break;
		case "fail":
		case "success":
			dialog = dialogs[words[0]];
			// Opening the same dialog again neither repeats its start-up messages nor adds it
			// twice; once shown it also gets the frame messages.
			if (!shown.Contains (dialog)) {
				shown.Add (dialog);
				Send (new List<GameObject> { dialog }, "Awake", "OnEnable", "Start");
			}
			break;
		// A tap goes to the last dialog opened; before any, dialog is null and the line is
		// skipped.
		case "tap": buttons[dialog.name + " " + words[1]].SendMessage ("OnMouseDown"); break;
		default: throw new FormatException ();
		}
	}

	static void Send (List<GameObject> objects, params string[] messages)
	{
		// Each message goes to every object before the next message is sent, over a copy of the
		// list, so a list changed by a script does not break the loop.
		foreach (string message in messages)
			foreach (GameObject o in objects.ToArray ())
				o.SendMessage (message);
	}

	static GameObject Add (string name)
	{
		GameObject o = new GameObject (name);
		shown.Add (o);
		return o;
	}

	static DialogButton Button (string dialog, string name)
	{
		// Buttons stay outside shown, so they get only the OnMouseDown that tap sends.
		GameObject o = new GameObject (name);
		buttons[dialog + " " + name] = o;
		return o.AddComponent<DialogButton> ();
	}

	static T Dialog<T> (string name) where T : Component, new ()
	{
		dialogs[name] = new GameObject (name);
		return dialogs[name].AddComponent<T> ();
	}

	static void Load (int level)
	{
		// Clears every reference of the old scene, so input meant for it fails instead of reaching
		// stale objects.
		shown.Clear ();
		dialogs.Clear ();
		buttons.Clear ();
		dialog = null;
		body = null;
		wheelCollider = null;
		view = tyre = null;
		if (level == 0) {
			Add ("main menu").AddComponent<MMAds> ();
		} else if (level == 1) {
			Add ("vehicle selection").AddComponent<SelectionAds> ();
		} else if (level == 2) {
			Add ("gameplay").AddComponent<GPAds> ();
			GameObject vehicle = Add ("vehicle");
			body = vehicle.AddComponent<Rigidbody> ();
			vehicalViewManager viewManager = vehicle.AddComponent<vehicalViewManager> ();
			// The camera and tyre objects are not shown; only the scripts turn their transforms.
			viewManager.viewObject = view = new GameObject ("camera").transform;
			viewManager.forwardViewTransform = Quaternion.identity;
			viewManager.reverseViewTransform = Quaternion.Euler (0, 180, 0);
			GameObject wheel = Add ("wheel");
			wheelCollider = wheel.AddComponent<WheelCollider> ();
			wheel.AddComponent<RotateWheel> ().wheel = tyre = new GameObject ("tyre").transform;
			VehicalManager vmgr = Add ("vehicle manager").AddComponent<VehicalManager> ();
			vmgr.currentVehical = body;
			failScript fail = Dialog<failScript> ("fail");
			fail.restart = Button ("fail", "restart");
			fail.back = Button ("fail", "back");
			fail.vmgr = vmgr;
			successScript success = Dialog<successScript> ("success");
			success.next = Button ("success", "next");
			success.back = Button ("success", "back");
			success.vmgr = vmgr;
			// Prints the level stored under the level key as gameplay begins.
			Console.WriteLine ("level " + PlayerPrefs.GetInt (GameConstants.keyForLevel));
		} else {
			// No scene is built: shown stays empty, so frames do nothing and vehicle input is
			// skipped.
			Console.WriteLine ("no scene " + level);
			return;
		}
		// Sent only after the whole scene and its fields are set up.
		Send (shown, "Awake", "OnEnable", "Start");
	}
}
