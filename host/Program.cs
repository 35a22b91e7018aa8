// The start: a console program that plays the engine's part. It registers the game's scenes as
// the Unity scenes hold them, loads the main menu, and runs frames for the commands typed on
// standard input, one a line (see README.md). PlayerPrefs are kept in PlayerPrefs.txt.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("MainMenu", () => {
			GameObject manager = new GameObject("GameManager");
			manager.AddComponent<GameManager1>();
			manager.AddComponent<MySound>();
			manager.AddComponent<AdmobIntegration>();
			manager.AddComponent<FlurryIntegration>();
			new GameObject("BGSound").AddComponent<BGSound>();
			GameObject bg = new GameObject("BG");
			bg.AddComponent<Renderer>();
			bg.AddComponent<BG_script>();
			MainCamera();
		});
		for (int level = 1; level <= 15; level++)
		{
			Engine.RegisterScene("Level " + level, () => {
				MainCamera();
				// The board sits a little above the middle, between the HUD's top and bottom rows.
				GameObject columns = new GameObject("Column Manager");
				columns.transform.position = new Vector3(0, 0.4f, 0);
				columns.AddComponent<ColumnManager>();
				GameObject board = new GameObject("GameManager");
				board.AddComponent<GameManager>();
				board.AddComponent<LevelStructure>();
				board.AddComponent<GameOperations>();
				board.AddComponent<SwapTwoObject>();
				board.AddComponent<GamePrefabs>();
			});
		}
	}

	static void MainCamera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<Cameral1>();
	}
}

public static class Program
{
	public static void Main()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		PlayerPrefs.UseFile("PlayerPrefs.txt");
		Engine.LoadScene("MainMenu");
		Engine.Frame();
		GAME_STATE state = GameStates.currentState;
		Console.WriteLine("state: " + state);
		string line;
		while (!Engine.QuitCalled && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length > 0 ? words[0] : "";
			if (command == "quit") break;
			else if (command == "tap" && words.Length == 3)
			{
				Engine.Tap(float.Parse(words[1]), float.Parse(words[2]));
				Engine.Frame();
			}
			else if (command == "back")
			{
				Engine.PressKey(KeyCode.Escape);
				Engine.Frame();
			}
			else if (command == "wait" && words.Length == 2) Engine.Seconds(float.Parse(words[1]));
			else if (command == "focus")
			{
				Engine.SendToAll("OnApplicationPause", false);
				Engine.SendToAll("OnApplicationFocus", true);
				Engine.Frame();
			}
			else if (command == "screen")
			{
				foreach (Drawn d in Engine.Drawn)
					Console.WriteLine("{0} {1} at {2:0} {3:0} size {4:0} {5:0}{6}", d.kind, d.name == "" ? "-" : d.name, d.rect.x, d.rect.y, d.rect.width, d.rect.height, d.enabled ? "" : " (disabled)");
			}
			else if (command == "scene")
			{
				// Top row first, left to right, in the screen pixels that tap takes.
				foreach (GameObject go in Engine.Objects.Where(go => go.renderer != null && go.renderer.material.mainTexture != null)
					.OrderBy(go => -go.transform.position.y).ThenBy(go => go.transform.position.x))
				{
					Vector3 at = Camera.main.WorldToScreenPoint(go.transform.position);
					Console.WriteLine("{0} at {1:0} {2:0}", go.name, at.x, Screen.height - at.y);
				}
			}
			else if (command != "") Console.WriteLine("commands: tap X Y, back, wait S, focus, screen, scene, quit");
			if (GameStates.currentState != state)
			{
				state = GameStates.currentState;
				Console.WriteLine("state: " + state);
			}
		}
		PlayerPrefs.Save();
	}
}
