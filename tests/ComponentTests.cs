/*
 * Checks single game components on fresh objects. Each test resets the engine, adds the component,
 * drives it with frames or direct calls, and compares fields, transforms, drawn images or logged
 * events with fixed values. DrawnNames turns the draw list into name@x entries for order-sensitive
 * checks.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class ComponentTests
{
	static string[] DrawnNames() { return Engine.Drawn.Select(d => d.name + "@" + d.rect.x).ToArray(); }

	[Fact]
	public void InGameControllerSetsTouchesAndEndsTheLevelAsWinOrLoss()
	{
		Play.Start();
		new GameObject("Column Manager");
		GameManager1.SharedInstance.selectedlevelno = 2;
		InGameController controller = new GameObject("Controller").AddComponent<InGameController>();
		// LoadLevelno sets touchCount for the level but leaves fixedtouchcount alone. In puzzle
		// mode one frame sets both from LevelArrays.noofTouches.
		controller.fixedtouchcount = 9;
		controller.LoadLevelno(2);
		Assert.Equal(4, controller.touchCount);
		Assert.Equal(9, controller.fixedtouchcount);
		GameManager1.SharedInstance.isPuzzleMode = true;
		controller.touchCount = 0;
		Engine.Frame();
		Assert.Equal(LevelArrays.noofTouches[2], controller.touchCount);
		Assert.Equal(LevelArrays.noofTouches[2], controller.fixedtouchcount);

		// Nothing left on the board: a win.
		Engine.Seconds(0.6f);
		// At 0.6 seconds the win shows TEXTPOPUP and has saved level 2 as finished in puzzle
		// progress; 1.6 seconds later it reaches LEVELCOMPLETE.
		Assert.Equal(GAME_STATE.TEXTPOPUP, GameStates.currentState);
		Assert.Equal(2, PlayerPrefs.GetInt("levelfinishedPuzzle"));
		Assert.Equal(1, GameManager1.SharedInstance.currentTitletext);
		Engine.Seconds(1.6f);
		Assert.Equal(GAME_STATE.LEVELCOMPLETE, GameStates.currentState);
		Assert.True(controller.youwinflag);

		// Touches used up with objects left: a loss, with no title step.
		controller.LoadLevelno(3);
		controller.total_obj_present = 3;
		controller.touchCount = 0;
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		Engine.Seconds(0.6f);
		// Unlike the win, a loss stays INGAME at 0.6 seconds, and progress and title text keep the
		// win's values.
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Engine.Seconds(1.6f);
		Assert.Equal(GAME_STATE.LEVELCOMPLETE, GameStates.currentState);
		Assert.False(controller.youwinflag);
		Assert.Equal(2, PlayerPrefs.GetInt("levelfinishedPuzzle"));
		Assert.Equal(1, GameManager1.SharedInstance.currentTitletext);
		Assert.DoesNotContain(Engine.Events, e => e.StartsWith("error"));
	}

	[Fact]
	public void GetAllsideObjectsFindsTheWholeUnitNeighbours()
	{
		Engine.Reset();
		InGameController controller = new GameObject().AddComponent<InGameController>();
		// The origin itself and the three cubes one whole step away on each axis, diagonals
		// included, are found in creation order. (2, 0, 0) is too far, and (0.5, 0, 0) is not a
		// whole step.
		GameObject[] cubes = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(-1, 1, 0), new Vector3(0, -1, 0), new Vector3(2, 0, 0), new Vector3(0.5f, 0, 0) }
			.Select(at => { GameObject cube = new GameObject(); cube.tag = "cube"; cube.transform.position = at; return cube; }).ToArray();
		ArrayList found = controller.GetAllsideObjects(cubes[0]);
		Assert.Equal(new[] { cubes[0], cubes[1], cubes[2], cubes[3] }, found.Cast<GameObject>());
	}

	[Fact]
	public void AdmobShowsEverySecondInterstitialAndReachesTheBanner()
	{
		Engine.Reset();
		AdmobIntegration ads = new GameObject().AddComponent<AdmobIntegration>();
		// Adding the component already places the banner and requests an interstitial.
		Assert.Equal(new[] { "ad: banner phone320x50 at BottomCenter", "ad: interstitial requested" }, Engine.Events);
		Engine.Events.Clear();
		ads.showTheInterstialAd();
		ads.showTheInterstialAd();
		ads.showTheInterstialAd();
		ads.showMenuInterstitial();
		ads.showMenuInterstitial();
		ads.showBanner();
		ads.hideBanner();
		ads.refreshAdvertisement();
		// The five interstitial calls together show two ads, with one new request between them.
		Assert.Equal(new[] { "ad: interstitial shown", "ad: interstitial requested", "ad: interstitial shown", "ad: banner shown", "ad: banner hidden", "ad: banner refreshed" }, Engine.Events);
	}

	[Fact]
	public void FlurryStartsTheSessionAndLogsEvents()
	{
		Engine.Reset();
		FlurryIntegration flurry = new GameObject().AddComponent<FlurryIntegration>();
		Engine.Frame();
		flurry.LogEventsFlurry("LEVEL");
		// One frame starts the session with the key from Credentials before the event is logged.
		Assert.Equal(new[] { "analytics: session started, key " + Credentials.FLURRY_API_KEY, "analytics: event LEVEL" }, Engine.Events);
	}

	[Fact]
	public void FontsDrawDigitsAndMinusAndImagesAreCached()
	{
		Engine.Reset();
		// A negative number draws a d sprite one width left of x, then its digits: -305 at x 100
		// with width 10 gives d at 90 and 3, 0, 5 at 100, 110, 120.
		Fonts.drawNumber(100, 0, 10, 20, -305);
		Assert.Equal(new[] { "d@90", "3@100", "0@110", "5@120" }, DrawnNames());
		Engine.Drawn.Clear();
		Fonts.drawNumber(0, 0, 10, 20, 123456789);
		Assert.Equal(new[] { "1@0", "2@10", "3@20", "4@30", "5@40", "6@50", "7@60" }, DrawnNames());

		Texture2D help = Images.getTexture(IMAGE_TYPE.TEXT_HELP);
		Assert.Equal("TEXT_HELP", help.name);
		// Images are cached per type until ReleaseAllImages, after which a new texture is made.
		Assert.Same(help, Images.getTexture(IMAGE_TYPE.TEXT_HELP));
		Images.ReleaseAllImages();
		Assert.NotSame(help, Images.getTexture(IMAGE_TYPE.TEXT_HELP));
	}

	[Fact]
	public void SceneComponentsFitTheScreenOnStart()
	{
		Engine.Reset();
		GameObject bg = new GameObject("BG");
		bg.transform.localScale = new Vector3(1, 2, 3);
		bg.AddComponent<BG_script>();
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Cameral1>();
		ObjBack shortBack = new GameObject().AddComponent<ObjBack>();
		Engine.Frame();
		Assert.Equal(640f / 960, bg.transform.localScale.x, 4);
		Assert.Equal(2, bg.transform.localScale.y);
		// Cameral1 must fit the camera so that world point (3.015, 4.5) lands on the top-right
		// corner, (640, 960).
		Vector3 corner = Camera.main.WorldToScreenPoint(new Vector3(3.015f, 4.5f, 0));
		Assert.Equal(640, corner.x, 2);
		Assert.Equal(960, corner.y, 2);
		Assert.Equal(0.0585f, shortBack.transform.localScale.x);
		Screen.height = 1136;
		ObjBack tallBack = new GameObject().AddComponent<ObjBack>();
		Engine.Frame();
		Assert.Equal(0.05395f, tallBack.transform.localScale.x);
		Assert.Equal(0.065f, tallBack.transform.localScale.z);
	}

	[Fact]
	public void GlowSpriteStepsThroughItsFrames()
	{
		Engine.Reset();
		GameObject glow = GameObject.CreatePrimitive(PrimitiveType.Quad);
		glow.AddComponent<GlowSprite>();
		Engine.Frame();
		// The sheet has quarter-size cells in a 4 by 4 grid, starting top-left at (0, 0.75). Frame
		// 5 is column 1, row 1 down, so its offset is (0.25, 0.5).
		Assert.Equal(new Vector2(0, 0.75f), glow.renderer.material.mainTextureOffset);
		Assert.Equal(new Vector2(0.25f, 0.25f), glow.renderer.material.mainTextureScale);
		Engine.Frames(9);
		Assert.Equal(5, glow.GetComponent<GlowSprite>().currentframe);
		Assert.Equal(new Vector2(0.25f, 0.5f), glow.renderer.material.mainTextureOffset);
	}

	[Fact]
	public void DestroyComponentsRemoveTheirObjectsAndGamePrefabsIsShared()
	{
		Engine.Reset();
		GameObject once = new GameObject();
		once.AddComponent<DestroyOnStart>();
		Assert.True(once);
		GameObject particle = new GameObject();
		particle.AddComponent<DestroyParticle>();
		GamePrefabs prefabs = new GameObject().AddComponent<GamePrefabs>();
		Assert.Same(prefabs, GamePrefabs.instance);
		Engine.Frame();
		// DestroyOnStart removes its object after the first frame. DestroyParticle's object lasts
		// past 0.9 seconds and is gone by 1.1.
		Assert.False(once);
		Engine.Seconds(0.9f);
		Assert.True(particle);
		Engine.Seconds(0.2f);
		Assert.False(particle);
	}
}
