/*
 * Base class for every test class. Its constructor clears the host and the static state that
 * earlier tests left behind, then routes Console output into a per-test log. Load, Game and Do
 * drive scenes and commands. The lookup helpers find the first live object with a given name.
 * Parallel runs are turned off because Console.SetOut and the host are shared by the whole
 * process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

using CompleteProject;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

// The engine stand-in is global state: each test starts as a new process would, with the scenes
// that the start builds, and plays the start's commands.
public abstract class Play {

	/// <summary>
	/// Console.SetOut is process-wide, so Log holds only output written since this test's
	/// constructor.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	protected Play () {
		Host.Reset ();
		UnityPurchasing.approveForTests = false;
		// These private statics are cleared by reflection so that a store or ad set up by a
		// previous test does not carry into this one.
		typeof (Purchaser).GetField ("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		typeof (GoogleMobileAdsScript).GetField ("runOnce", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, false);
		typeof (RewardBasedVideoAd).GetProperty ("Instance").SetValue (null, new RewardBasedVideoAd ());
		Console.SetOut (log);
		Scenes.Register ();
	}

	protected string Log => log.ToString ();

	protected static void Load (string scene) {
		SceneManager.LoadScene (scene);
		// Running 0.1 s lets the loaded scene's start-up code finish before anything is asserted.
		Host.Run (0.1f);
	}

	/* The Game scene, reached from the menu */
	protected static void Game () {
		Load ("Menu");
		Do ("click Play", "wait 0.1");
	}

	protected static void Do (params string[] commands) {
		foreach (string command in commands)
			Commands.Run (command);
	}

	/// <summary>
	/// Returns null when no object has the name, so the helpers below throw for a missing object;
	/// tests that check absence call Obj directly.
	/// </summary>
	protected static GameObject Obj (string name) => Host.Objects.FirstOrDefault (o => o.name == name);

	protected static bool Shown (string name) => Obj (name).activeInHierarchy;

	protected static string Label (string name) => Obj (name).GetComponent<Text> ().text;

	protected static bool Enabled (string name) => Obj (name).GetComponent<Button> ().interactable;

	protected static string ParentOf (string name) => Obj (name).transform.parent.gameObject.name;

	protected static T Script<T> (string name) => Obj (name).GetComponent<T> ();
}
