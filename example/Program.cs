// The engine's part: builds the scene from the game's scripts and runs a frame for each head roll given.
using System;
using LitJson;
using UnityEngine;

// The player and camera positions are turned into JSON at the end of each frame, and JsonMapper
// there needs the Vector3 exporter that this registers.
UnityTypeBindings.Register ();
var music = new GameObject ();
var musicSource = music.AddComponent<AudioSource> ();
music.AddComponent<BackgroundSound> ();
// The tag must be sanka, because Coin reacts to colliders of that tag only, as the tests check.
var player = new GameObject { tag = "sanka" };
player.AddComponent<Move> ();
var body = player.AddComponent<Collider> ();
var camera = new GameObject ();
camera.AddComponent<CamAnim> ().target = player;
var coin = new GameObject ();
var coinSound = coin.AddComponent<AudioSource> ();
var coinRenderer = coin.AddComponent<MeshRenderer> ();
coin.AddComponent<Coin> ();
var trigger = new GameObject ();
trigger.AddComponent<ColliderForce> ();
var scene = new[] { music, player, camera, coin, trigger };
// Every object gets Awake before any object gets Start, as in Unity.
foreach (var message in new[] { "Awake", "Start" })
	foreach (var go in scene)
		go.SendMessage (message);

foreach (var roll in args) {
	// Each argument is one frame's head roll, parsed with the current culture's number format, so
	// text that is not a number throws FormatException.
	GvrViewer.Instance.HeadPose.Orientation = new Quaternion { z = float.Parse (roll) };
	foreach (var go in scene)
		go.SendMessage ("Update");
	trigger.SendMessage ("OnTriggerStay", body);
	Console.WriteLine ("player " + JsonMapper.ToJson (player.transform.position) + " camera " + JsonMapper.ToJson (camera.transform.position));
}

// After the frames, the player's collider touches the coin once.
coin.SendMessage ("OnTriggerEnter", body);
Console.WriteLine ("coin shown: " + coinRenderer.enabled + ", coin sound playing: " + coinSound.isPlaying);
BackgroundSound.playStop ();
var gameOver = new GameObject ();
var gameOverSound = gameOver.AddComponent<AudioSource> ();
gameOver.AddComponent<GameOverSound> ();
gameOver.SendMessage ("Start");
Console.WriteLine ("music " + musicSource.clip.name + " playing: " + musicSource.isPlaying + ", game over sound playing: " + gameOverSound.isPlaying);
