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
