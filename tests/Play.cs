using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game on the engine stand-in as the host program does: the host's scenes, taps in
// screen pixels, frames at 30 a second.
static class Play
{
	public static void Start()
	{
		Engine.Reset();
		GUIManager.exitpopupflag = false;
		GUIManager.backkeypressed = false;
		Scenes.Register();
		Engine.LoadScene("MainMenu");
		Engine.Seconds(2.5f);
	}

	public static void ToLevelSelection()
	{
		Start();
		Tap(300, 500);
		Engine.Seconds(2);
	}

	// Level selection, the level's button, then Loading until the level plays.
	public static void StartLevel(int level, float x, float y)
	{
		ToLevelSelection();
		GameManager1.SharedInstance.leveldone = level - 1;
		PlayerPrefs.SetInt("levelfinishedArcade", level - 1);
		Tap(x, y);
		Engine.Seconds(12.5f);
		for (int i = 0; i < 900 && GameManager.instance.isBusy; i++) Engine.Frame();
	}

	public static bool Drew(string name) { return Engine.Drawn.Any(d => d.name == name && d.enabled); }

	public static bool Logged(string text) { return Engine.Events.Contains(text); }

	public static void Tap(float x, float y)
	{
		Engine.Tap(x, y);
		Engine.Frame();
	}

	public static void Back()
	{
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
	}
}
