// The game's start: does Unity's part. It loads the splash scene, then turns the player's typed
// commands into taps, one a line, and after each runs a few simulated seconds and prints the screen.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	const string Commands = "classic, fast, stats, menu, higher, lower, next, pause 1..3, like, quit";

	public static void Main(string[] args)
	{
		// When an argument is given, it picks the data folder, so a later run can reuse the
		// preferences and database of an earlier one. Otherwise a fixed folder under the temp path
		// is used.
		Application.persistentDataPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "ytquiz");
		Directory.CreateDirectory(Application.persistentDataPath);
		Scenes.Register();
		SceneManager.LoadScene("splash");
		// LoadScene only records the request, so one short run lets the host build the splash
		// scene before the first print.
		Host.Run(0.05);
		PrintScreen();
		// Runs in one-second steps until the splash scene has switched to the menu; if it never
		// switches, this loop does not end.
		while (Host.scene != "menu") {
			Host.Run(1);
		}
		PrintScreen();
		Console.WriteLine("Commands: " + Commands);

		string line;
		// End of input, where ReadLine gives null, ends the game just as "quit" does.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			if (!Tap(line.Trim())) {
				Console.WriteLine("Unknown or unavailable: " + line + " (commands: " + Commands + ")");
				continue;
			}
			// Three simulated seconds let the waits and scene loads that the tap started finish
			// before the screen is printed.
			Host.Run(3);
			PrintScreen();
		}
	}

	/// <summary>A tap on a button that is not on the screen does nothing.</summary>
	public static bool Tap(string command)
	{
		switch (command) {
			case "classic":
			case "fast":
			case "stats":
			case "menu":
				SceneManager.LoadScene(command);
				return true;
			case "higher":
			case "lower":
				// groupButtons is built inactive and Find skips inactive objects, so answers are
				// refused until the game shows the buttons.
				if (GameObject.Find("groupButtons") == null) {
					return false;
				}
				GameObject controller = GameObject.Find("gameController");
				// Scenes.Game puts only one of the two controllers on this object, so the
				// null-conditional skips the other one; true means "higher".
				controller.GetComponent<gameControler>()?.clickAnswer(command == "higher");
				controller.GetComponent<gameControlerFast>()?.clickAnswer(command == "higher");
				return true;
			case "next":
				GameObject tutorialMenu = GameObject.Find("tutorialMenu");
				if (tutorialMenu == null) {
					return false;
				}
				tutorialMenu.GetComponent<tutorial>().next();
				return true;
			case "like":
				GameObject container = GameObject.Find("container");
				// The container's first child is the block that gets liked; with no block there is
				// nothing to like.
				if (container == null || container.transform.childCount == 0) {
					return false;
				}
				container.transform.GetChild(0).GetComponent<blockControler>().like();
				return true;
		}
		GameObject pause = GameObject.Find("pauseMenu");
		// "pause 2" gives id 2. A number outside 1..3, text after the space that is not a number,
		// or no pause menu on screen all fall through to false.
		if (command.StartsWith("pause ") && int.TryParse(command.Substring(6), out int id) && id >= 1 && id <= 3 && pause != null) {
			bool confirmed = pause.GetComponent<pauseControler>().returnIsEnable(id);
			Console.WriteLine("Confirmed: " + confirmed);
			// A confirmed 1 goes to the menu and a confirmed 2 to the statistics; a confirmed 3
			// only prints the confirmation.
			if (confirmed && id < 3) {
				SceneManager.LoadScene(id == 1 ? "menu" : "stats");
			}
			return true;
		}
		return false;
	}

	static void PrintScreen()
	{
		Console.WriteLine("===== " + Host.scene + " =====");
		// Texts on inactive objects, such as hidden menus, are left out.
		foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>()) {
			Console.WriteLine(t.gameObject.name + ": " + t.text);
		}
	}
}
