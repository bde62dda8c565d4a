/*
 * Drives the scripts directly: each test builds objects with components, sends them messages and
 * checks the lines that the stubs print to a captured console. Static state (the video flag, the
 * ad singletons, Unity Ads initialisation, PlayerPrefs) carries over between tests, so InOrder
 * runs them as written, and later tests lean on set-up done by earlier ones, such as the banner
 * created in the ad set-up test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The scripts keep static state, so the tests run one at a time, in the order they are written.
public class InOrder : ITestCaseOrderer
{
	public IEnumerable<T> OrderTestCases<T> (IEnumerable<T> testCases) where T : ITestCase
	{
		// Method metadata tokens follow the order the methods are declared in, so sorting by them
		// runs the tests as written.
		return testCases.OrderBy (test => test.TestMethod.Method.ToRuntimeMethod ().MetadataToken);
	}
}

[TestCaseOrderer ("InOrder", "tests")]
public class GameTests
{
	const string Banner = "[BannerView YOUR_ADMOB_BANNER_UNIT_ID] ";
	const string Interstitial = "[InterstitialAd YOUR_ADMOB_INTERSTITIAL_UNIT_ID] ";
	const string Video = "[Advertisement] Show defaultZone";
	StringWriter output = new StringWriter ();

	public GameTests ()
	{
		// xUnit makes a new instance for each test, so each test captures into its own writer.
		Console.SetOut (output);
		// Ad calls reach the stubs only on Android, so that is the default here.
		Application.platform = RuntimePlatform.Android;
	}

	/// <summary>
	/// Clears what it returns, so each assertion sees only the output since the last Read.
	/// </summary>
	string Read ()
	{
		string text = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return text;
	}

	/// <summary>
	/// Each call makes a new object holding just this one component; with no messages, only its
	/// fields are set.
	/// </summary>
	static T Send<T> (params string[] messages) where T : Component, new ()
	{
		GameObject o = new GameObject (typeof (T).Name);
		T component = o.AddComponent<T> ();
		foreach (string message in messages)
			o.SendMessage (message);
		return component;
	}

	// Runs before the ad set-up, while Unity Ads has no ad ready.
	[Fact]
	public void VideoIsShownOnceAVisitWhenReady ()
	{
		GameConstants.videoAdShown = false;
		Send<MMAds> ("Start");
		Assert.DoesNotContain (Video, Read ());
		Advertisement.Initialize ("test", false);
		Send<MMAds> ("Start");
		Assert.Contains (Video, Read ());
		Send<SelectionAds> ("Start");
		Assert.DoesNotContain (Video, Read ());
		// Entering gameplay lets the next menu Start show a video again.
		Send<GPAds> ("Awake");
		Send<SelectionAds> ("Start");
		Assert.Contains (Video, Read ());
	}

	[Fact]
	public void AdSetUpRunsOnceAndOnlyOnAndroid ()
	{
		// Emptied so the set-up below creates the ads anew.
		AdmobBanner._instance = null;
		AdmobInterstitial._instance = null;
		GameConstants.videoAdShown = true;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Send<MMAds> ("Awake");
		Assert.Equal ("", Read ());
		Application.platform = RuntimePlatform.Android;
		Send<MMAds> ("Awake");
		string setUp = Read ();
		Assert.Contains ("[Advertisement] Initialize", setUp);
		Assert.Contains (Banner + "LoadAd test devices [SIMULATOR, YOUR_TEST_DEVICE_ID] keywords [unity]", setUp);
		Assert.Contains (Interstitial + "created", setUp);
		Assert.False (GameConstants.videoAdShown);
		Assert.Same (AdmobBanner.instance (), AdmobBanner.instance ());
		Assert.Same (AdmobInterstitial.instance (), AdmobInterstitial.instance ());
		// A second Awake prints nothing, so the set-up runs only once.
		Send<MMAds> ("Awake");
		Assert.Equal ("", Read ());
	}

	[Fact]
	public void BannerIsShownInMenusAndHiddenInPlay ()
	{
		Send<MMAds> ("Start");
		Assert.Contains (Banner + "Show", Read ());
		Send<SelectionAds> ("Start");
		Assert.Contains (Banner + "Show", Read ());
		Send<GPAds> ("Awake");
		Assert.Contains (Banner + "Hide", Read ());
		Send<GPAds> ("Start");
		Assert.Contains (Banner + "Hide", Read ());

		AdmobBanner shared = AdmobBanner.instance ();
		// After a failed load the banner asks again, this time with an empty request.
		shared.HandleAdFailedToLoad (null, EventArgs.Empty);
		Assert.Contains (Banner + "LoadAd test devices [] keywords []", Read ());
		// A second banner component destroys itself and leaves the first as the instance.
		Send<AdmobBanner> ("Awake");
		Assert.Same (shared, AdmobBanner._instance);
		Assert.Contains ("[Object] Destroy AdmobBanner", Read ());
	}

	[Fact]
	public void InterstitialIsRequestedAndShown ()
	{
		AdNetwork.showAdMobInterstitial ();
		string shown = Read ();
		Assert.Contains (Interstitial + "LoadAd test devices [SIMULATOR, YOUR_TEST_DEVICE_ID] keywords [unity]", shown);
		// Showing requests an interstitial and shows it exactly once.
		Assert.Single (Regex.Matches (shown, Regex.Escape (Interstitial + "Show")));
		AdmobInterstitial.instance ().HandleAdFailedToLoad (null, EventArgs.Empty);
		Assert.Contains (Interstitial + "LoadAd", Read ());
	}

	static VehicalManager MovingVehicle ()
	{
		// The vehicle moves at speed 10, so the pause can be seen as a drop to 0.
		VehicalManager vmgr = Send<VehicalManager> ();
		vmgr.currentVehical = Send<Rigidbody> ();
		vmgr.currentVehical.velocity = new Vector3 (0, 0, 10);
		return vmgr;
	}

	void Open (GameObject dialog, VehicalManager vmgr)
	{
		dialog.SendMessage ("Awake");
		dialog.SendMessage ("OnEnable");
		dialog.SendMessage ("Start");
		Assert.Equal (0, vmgr.currentVehical.velocity.magnitude);
		Assert.True (vmgr.currentVehical.isKinematic);
		Assert.Contains (Interstitial + "Show", Read ());
	}

	static void Tap (DialogButton button, int level)
	{
		// Reset first, so the check proves that the tap asked for the level.
		Application.loadedLevel = -1;
		button.gameObject.SendMessage ("OnMouseDown");
		Assert.Equal (level, Application.loadedLevel);
	}

	[Fact]
	public void FailDialogPausesAndRestartsOrGoesBack ()
	{
		failScript fail = Send<failScript> ();
		fail.restart = Send<DialogButton> ();
		fail.back = Send<DialogButton> ();
		fail.vmgr = MovingVehicle ();
		Open (fail.gameObject, fail.vmgr);
		Tap (fail.restart, 2);
		Tap (fail.back, 1);
	}

	[Fact]
	public void SuccessDialogPausesAndMovesToTheNextLevel ()
	{
		successScript success = Send<successScript> ();
		success.next = Send<DialogButton> ();
		success.back = Send<DialogButton> ();
		success.vmgr = MovingVehicle ();
		Open (success.gameObject, success.vmgr);
		// The stored level starts at 0 (PlayerPrefs gives 0 for a missing key), so next stores 1,
		// then 2; from 10 it gives 1, each time reloading scene 2.
		Tap (success.next, 2);
		Assert.Equal (1, PlayerPrefs.GetInt (GameConstants.keyForLevel));
		Tap (success.next, 2);
		Assert.Equal (2, PlayerPrefs.GetInt (GameConstants.keyForLevel));
		PlayerPrefs.SetInt (GameConstants.keyForLevel, 10);
		Tap (success.next, 2);
		Assert.Equal (1, PlayerPrefs.GetInt (GameConstants.keyForLevel));
		Tap (success.back, 1);
	}

	[Fact]
	public void WheelTurnsByRpmTimesSixDegreesASecond ()
	{
		RotateWheel wheel = Send<RotateWheel> ();
		wheel.gameObject.AddComponent<WheelCollider> ().rpm = 60;
		wheel.wheel = new GameObject ("tyre").transform;
		// 60 rpm times 6 is 360 degrees a second; over 0.5 seconds that is 180 degrees about x, so
		// the rotation is (sin 90°, 0, 0, cos 90°) = (1, 0, 0, 0).
		Time.deltaTime = 0.5f;
		wheel.gameObject.SendMessage ("Update");
		Assert.Equal (1, wheel.wheel.rotation.x, 3);
		Assert.Equal (0, wheel.wheel.rotation.w, 3);
	}

	[Fact]
	public void CameraFacesTheWayTheVehicleMoves ()
	{
		vehicalViewManager manager = Send<vehicalViewManager> ();
		Rigidbody body = manager.gameObject.AddComponent<Rigidbody> ();
		Transform view = manager.viewObject = new GameObject ("camera").transform;
		manager.forwardViewTransform = Quaternion.identity;
		manager.reverseViewTransform = view.rotation = Quaternion.Euler (0, 180, 0);
		void Frame () {
			manager.gameObject.SendMessage ("FixedUpdate");
			manager.gameObject.SendMessage ("LateUpdate");
		}
		// Euler(0, 180, 0) has y = sin 90° = 1 and identity has y = 0, so y tells which way the
		// camera faces.
		body.velocity = new Vector3 (0, 0, 10);
		Time.deltaTime = 0.02f;
		Frame ();
		// Eased to 0.6: in between, so it stays.
		Assert.Equal (1, view.rotation.y, 3);
		Frame ();
		Assert.Equal (0, view.rotation.y, 3);
		body.velocity = new Vector3 (0, 0, -10);
		// With a one-second step, a single frame of backward motion turns the camera fully to the
		// reverse view.
		Time.deltaTime = 1;
		Frame ();
		Assert.Equal (1, view.rotation.y, 3);
	}
}
