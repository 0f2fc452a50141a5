// Tests of the game's scripts, in scenes laid out as Unity's would be, played by the stand-in's frame loop.
// The stand-in's scene and clock are static, as Unity's are, so these tests run one at a time, in this one class.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class gameTests
{
	/// <summary>
	/// Steps of 0.25 are exact in binary floating point, so Play(1) runs exactly four frames and
	/// Play(2.5) runs ten.
	/// </summary>
	static void Play(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.25f)
			Engine.Frame(0.25f);
	}

	static GameObject Animated(string name)
	{
		var gameObject = new GameObject(name);
		gameObject.AddComponent<Animator>();
		return gameObject;
	}

	/// <summary>
	/// Reads the "transition" bool. One never set reads false, because GetBool falls back to the
	/// default.
	/// </summary>
	static bool On(GameObject gameObject) => gameObject.GetComponent<Animator>().GetBool("transition");

	[Fact]
	public void randomPlacePlacesTheCubesWithinBounds()
	{
		var place = new GameObject("placer").AddComponent<randomPlace>();
		// The name crate keeps this test's copies apart from others, since Engine.scene is never
		// cleared between tests.
		place.cube = new GameObject("crate");
		place.numberOfCubes = 30;
		place.min = -8;
		place.max = 6;
		Engine.Frame(0.25f);
		var clones = Engine.scene.Where(g => g.name == "crate(Clone)").Select(g => g.transform.position).ToList();
		Assert.Equal(30, clones.Count);
		// Expected bounds: x from half of min to half of max, -4 up to but not including 3; z from
		// -8 up to 6, exclusive; y exactly 0.
		Assert.All(clones, p => Assert.True(p.x >= -4 && p.x < 3 && p.y == 0 && p.z >= -8 && p.z < 6));
	}

	[Fact]
	public void triggersLoadTheirScenes()
	{
		var collider = new GameObject("player").AddComponent<Collider>();
		void Enter<T>(string scene) where T : MonoBehaviour, new()
		{
			var trigger = new GameObject("trigger");
			trigger.AddComponent<T>();
			// The message is sent by hand, as the frame loop has no physics. Each trigger is
			// checked right after its message.
			trigger.SendMessage("OnTriggerEnter", collider);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Enter<loadScene0>("Scene00");
		Enter<loadScene1>("Scene01");
		Enter<loadScene2>("Scene02");
		Enter<loadScene3>("Scene03");
		Enter<loadSplashScene>("EndCredits");
	}

	[Fact]
	public void scrollmaterialOffsetsTheTextureWhileRendered()
	{
		var floor = new GameObject("floor");
		var renderer = floor.AddComponent<Renderer>();
		renderer.materials = new[] { new Material(), new Material() };
		var scroll = floor.AddComponent<scrollmaterial>();
		scroll.materialIndex = 1;
		scroll.uvAnimationRate = new Vector2(2, 0.5f);
		Play(1);
		// After four frames of 0.25 s, material 1's offset must equal the rate times one second,
		// (2, 0.5). Material 0 keeps the zero default.
		Assert.Equal(new Vector2(2, 0.5f), renderer.materials[1].GetTextureOffset("_MainTex"));
		Assert.Equal(Vector2.zero, renderer.materials[0].GetTextureOffset("_MainTex"));
		// With the renderer disabled, one more second of play must leave the offset unchanged.
		renderer.enabled = false;
		Play(1);
		Assert.Equal(new Vector2(2, 0.5f), renderer.materials[1].GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void timeShowShowsTheClock()
	{
		string Clock(DateTime now) => "Date: " + now.ToString("MM/dd/yyyy") + " Time: " + now.ToString("HH:mm") + " Total: " + (now.Hour * 60 + now.Minute);
		// The expected text is built both before and after the frame, so a minute turning over in
		// between still matches one of them.
		var before = Clock(DateTime.Now);
		var clock = new GameObject("clock");
		var text = clock.AddComponent<Text>();
		clock.AddComponent<timeShow>();
		Engine.Frame(0.25f);
		Assert.Contains(text.text, new[] { before, Clock(DateTime.Now) });
	}

	[Fact]
	public void timeCheckIntroPlaysTheWrongTimeSequenceThenLoadsTheSplash()
	{
		// loadedLevelName is static and may still hold a name from an earlier test. Null marks
		// that no load has happened yet.
		Application.loadedLevelName = null;
		var intro = new GameObject("intro").AddComponent<timeCheckIntro>();
		intro.rightTimeMsg = Animated("rightTimeMsg");
		intro.wrongTimeMsg = Animated("wrongTimeMsg");
		intro.allaTorLogo = Animated("allaTorLogo");
		// Each state reads logo, wrong-time and right-time message: 1 for on.
		var states = new List<string> { "000" };
		float played = 0;
		// The 30 s cap stops the loop if the scene is never loaded. Only changes of state are
		// recorded.
		while (Application.loadedLevelName == null && played < 30)
		{
			Engine.Frame(0.25f);
			played += 0.25f;
			var state = string.Concat(new[] { intro.allaTorLogo, intro.wrongTimeMsg, intro.rightTimeMsg }.Select(g => On(g) ? "1" : "0"));
			if (state != states.Last())
				states.Add(state);
		}
		// Expected order: logo on then off, then the wrong-time message on then off, with the load
		// coming after 14 to 15 s of play.
		Assert.Equal(new[] { "000", "100", "000", "010", "000" }, states);
		Assert.Equal("SceneSplash", Application.loadedLevelName);
		Assert.InRange(played, 14, 15);
	}

	/// <summary>
	/// Lays out the splash scene as Program does, with both start buttons inactive.
	/// </summary>
	static timeCheckSplash SplashScene()
	{
		var splash = new GameObject("eventsControl").AddComponent<timeCheckSplash>();
		splash.sphereFade = Animated("sphereFade");
		splash.comeBackMsg = Animated("comeBackMsg");
		splash.comeBackPsychoMsg = Animated("comeBackPsychoMsg");
		splash.title = Animated("title");
		splash.titlePsycho = Animated("titlePsycho");
		splash.buttonStart = new GameObject("buttonStart");
		splash.buttonStartPsycho = new GameObject("buttonStartPsycho");
		splash.buttonStart.SetActive(false);
		splash.buttonStartPsycho.SetActive(false);
		return splash;
	}

	[Fact]
	public void timeCheckSplashShowsTitlesAndStartButtons()
	{
		var splash = SplashScene();
		Play(5);
		Assert.True(On(splash.sphereFade) && On(splash.title) && On(splash.titlePsycho));
		Assert.False(On(splash.comeBackMsg) || On(splash.comeBackPsychoMsg));
		Assert.True(splash.buttonStart.activeSelf && splash.buttonStartPsycho.activeSelf);
		// The sequence plays once: a title turned off later stays off.
		splash.title.GetComponent<Animator>().SetBool("transition", false);
		Play(3);
		Assert.False(On(splash.title));
	}

	[Fact]
	public void timeCheckSplashFakeShowsTheComeBackMessage()
	{
		var splash = new GameObject("eventsControl").AddComponent<timeCheckSplashFake>();
		splash.sphereFade = Animated("sphereFade");
		splash.comeBackMsg = Animated("comeBackMsg");
		splash.title = Animated("title");
		splash.turnBack = Animated("turnBack");
		splash.buttonStart = new GameObject("buttonStart");
		splash.buttonStart.SetActive(false);
		Play(4);
		Assert.True(On(splash.sphereFade) && On(splash.title) && On(splash.turnBack) && On(splash.comeBackMsg));
		Assert.False(splash.buttonStart.activeSelf);
	}

	[Theory]
	[InlineData("greenLight", true)]
	[InlineData("greenLightPsycho", false)]
	public void splashChangeSceneFadesOutAndLoadsScene00(string selection, bool sound)
	{
		Application.loadedLevelName = null;
		var splash = SplashScene();
		// The controller sits on its own active object, so its frame calls and coroutines keep
		// running once eventsControl is turned off.
		var change = new GameObject("splashControl").AddComponent<splashChangeScene>();
		change.eventsControl = splash.gameObject;
		change.sphereFade = splash.sphereFade;
		change.comeBackMsg = splash.comeBackMsg;
		change.comeBackPsychoMsg = splash.comeBackPsychoMsg;
		change.title = splash.title;
		change.titlePsycho = splash.titlePsycho;
		change.buttonStart = splash.buttonStart;
		change.buttonStartPsycho = splash.buttonStartPsycho;
		change.audioManager = new GameObject("audioManager");
		var audio = change.audioManager.AddComponent<AudioSource>();
		Play(2.5f);
		// The selection is sent after ten frames. Only greenLight must start the audio.
		change.gameObject.SendMessage(selection);
		Assert.Equal(sound, audio.isPlaying);
		Assert.False(splash.gameObject.activeSelf);
		// Six more frames leave the scene unloaded and the fades off, and the seventh loads
		// Scene00. So the load falls between 1.5 and 1.75 s after the selection.
		Play(1.5f);
		Assert.Null(Application.loadedLevelName);
		Assert.False(On(splash.sphereFade) || On(splash.title) || On(splash.titlePsycho));
		Play(0.25f);
		Assert.Equal("Scene00", Application.loadedLevelName);
	}

	[Fact]
	public void musicControlDestroysLeftOverMusic()
	{
		// One leftover music object and two controllers are set up. After one frame, Find must
		// return null; Destroy drops objects from Engine.scene, so a destroyed one is never found.
		new GameObject("music");
		new GameObject("musicControl").AddComponent<musicControl>();
		new GameObject("musicControl").AddComponent<musicControl>();
		Engine.Frame(0.25f);
		Assert.Null(GameObject.Find("music"));
	}
}
