/*
 * Runs a level without the engine. Load builds the player and UI objects, gives their fields fresh
 * objects and sends Start by hand. Zone and Frame then stand in for trigger events and per-frame
 * updates. Main plays one fixed sequence and prints the results. player and ui are shared with the
 * tests, and each Load replaces them.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: it does the engine's part for the level.
public static class Program
{
	public static ThirdPerson player;
	public static UIWork ui;

	public static void Load()
	{
		SceneManager.LoadSceneAsync("Level1");
		GameObject body = new GameObject("Player");
		player = body.AddComponent<ThirdPerson>();
		body.AddComponent<AudioSource>();
		player.ride = new[] { new GameObject("Ride1"), new GameObject("Ride2"), new GameObject("Ride3") };
		player.SlideBtn = new GameObject("SlideBtn");
		player.cam = new GameObject("Camera");
		// A non-default angle, so a test can check that the canvas holder ends up with the
		// camera's rotation.
		player.cam.transform.rotation = Quaternion.Euler(20, 45, 0);
		player.canvas = new GameObject("Canvas");
		player.canvas.transform.parent = new GameObject("CanvasHolder").transform;
		GameObject menu = new GameObject("UI");
		ui = menu.AddComponent<UIWork>();
		menu.AddComponent<AudioSource>();
		ui.PauseBtn = new GameObject("PauseBtn");
		ui.PauseMenu = new GameObject("PauseMenu");
		ui.LCMenu = new GameObject("LCMenu");
		ui.NextBtn = new GameObject("NextBtn");
		// Start goes out only after every field is set, player first.
		body.SendMessage("Start");
		menu.SendMessage("Start");
	}

	public static void Zone(string message, string tag)
	{
		GameObject zone = new GameObject("Zone");
		zone.tag = tag;
		player.gameObject.SendMessage(message, zone.AddComponent<Collider>());
	}

	public static void Frame(string button = null)
	{
		// Only this button counts as pressed; null means none.
		Input.button = button;
		ui.gameObject.SendMessage("Update");
	}

	public static void Main()
	{
		PlayerPrefs.SetInt("Level", 3);
		Load();
		Zone("OnTriggerStay", "Ride2");
		player.SlidePress();
		Console.WriteLine("Spawned " + GameObject.Find("Ride2(Clone)").name);
		Frame("Jump");
		Console.WriteLine("Paused " + ui.PauseMenu.activeSelf + ", time scale " + Time.timeScale);
		ui.Resume();
		FluffyUnderware.Curvy.Examples.RigidBodySplineController.ridecomplete = true;
		Frame();
		ui.Next();
		Console.WriteLine("Complete " + ui.LCMenu.activeSelf + ", Unlock " + PlayerPrefs.GetInt("Unlock") + ", next Level " + PlayerPrefs.GetInt("Level"));
	}
}
