// Does the engine's part and plays the game: lays out each scene's objects as its scene file would,
// sets the scripts' fields, and plays frames in game time on the stand-in engine, scene after scene.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Steps the loop in fixed 0.1 s frames. Because 0.1 has no exact float form, t drifts, so Play(5)
// can run 50 or 51 frames.
void Play(float seconds)
{
	for (float t = 0; t < seconds; t += 0.1f)
		Engine.Frame(0.1f);
}

// Plays frames until some script's LoadLevel call sets the given name. If none ever does, it never
// returns.
void PlayUntil(string level)
{
	while (Application.loadedLevelName != level)
		Engine.Frame(0.1f);
}

// Gives the object an Animator, so bools can be set and read on it.
GameObject Animated(string name)
{
	var gameObject = new GameObject(name);
	gameObject.AddComponent<Animator>();
	return gameObject;
}

// Intro_Scene
var intro = new GameObject("eventsControl").AddComponent<timeCheckIntro>();
// Every field is set before the first Engine.Frame, since Awake and Start only run inside a frame.
intro.rightTimeMsg = Animated("rightTimeMsg");
intro.wrongTimeMsg = Animated("wrongTimeMsg");
intro.allaTorLogo = Animated("allaTorLogo");
var clock = new GameObject("clock");
var clockText = clock.AddComponent<Text>();
clock.AddComponent<timeShow>();
PlayUntil("SceneSplash");
Console.WriteLine("Clock: " + clockText.text);

// SceneSplash
var splash = new GameObject("eventsControl").AddComponent<timeCheckSplash>();
splash.sphereFade = Animated("sphereFade");
splash.comeBackMsg = Animated("comeBackMsg");
splash.comeBackPsychoMsg = Animated("comeBackPsychoMsg");
splash.title = Animated("title");
splash.titlePsycho = Animated("titlePsycho");
splash.buttonStart = new GameObject("buttonStart");
splash.buttonStartPsycho = new GameObject("buttonStartPsycho");
// The frame loop skips inactive objects. While buttonStart is inactive, its splashChangeScene gets
// no Awake, Start or Update, and runs only what SendMessage calls.
splash.buttonStart.SetActive(false);
splash.buttonStartPsycho.SetActive(false);
var change = splash.buttonStart.AddComponent<splashChangeScene>();
change.eventsControl = splash.gameObject;
change.sphereFade = splash.sphereFade;
change.comeBackMsg = splash.comeBackMsg;
change.comeBackPsychoMsg = splash.comeBackPsychoMsg;
change.title = splash.title;
change.titlePsycho = splash.titlePsycho;
change.buttonStart = splash.buttonStart;
change.buttonStartPsycho = splash.buttonStartPsycho;
change.audioManager = new GameObject("audioManager");
var sound = change.audioManager.AddComponent<AudioSource>();
Play(5);
Console.WriteLine("Start button active: " + splash.buttonStart.activeSelf);
// SendMessage reaches the button's components by reflection whatever its active state, in place of
// a click.
splash.buttonStart.SendMessage("greenLight");
Console.WriteLine("Sound playing: " + sound.isPlaying);
PlayUntil("Scene00");

// Scene00
new GameObject("music");
// Objects of the earlier scenes are still in Engine.scene and still play, because LoadLevel only
// records the name.
new GameObject("musicControl").AddComponent<musicControl>();
var place = new GameObject("randomPlace").AddComponent<randomPlace>();
place.cube = new GameObject("cube");
place.numberOfCubes = 5;
place.min = -10;
place.max = 10;
var floor = new GameObject("floor");
var material = new Material();
floor.AddComponent<Renderer>().materials = new[] { material };
floor.AddComponent<scrollmaterial>();
var exit = new GameObject("exit");
exit.AddComponent<Collider>();
exit.AddComponent<loadScene1>();
Play(2);
// Instantiate names each copy after its original with "(Clone)" added.
foreach (var cube in Engine.scene.Where(g => g.name == "cube(Clone)"))
	Console.WriteLine($"Cube at ({cube.transform.position.x}, {cube.transform.position.y}, {cube.transform.position.z})");
var offset = material.GetTextureOffset("_MainTex");
Console.WriteLine($"Texture offset: ({offset.x:0.0}, {offset.y:0.0})");
Console.WriteLine("Music still found: " + (GameObject.Find("music") != null));
var player = new GameObject("player").AddComponent<Collider>();
// The frame loop detects no collisions, so the trigger message is sent by hand with the player's
// collider.
exit.SendMessage("OnTriggerEnter", player);
Console.WriteLine("Scene loaded last: " + Application.loadedLevelName);
