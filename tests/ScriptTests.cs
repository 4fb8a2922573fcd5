/*
 * xUnit tests that build game objects by hand and drive each game script with SendMessage in
 * Unity's call order, Awake before Start and Start before Update. They then check audio, renderer,
 * transform, console and JSON results. No scene runs, so each test sends only the messages it
 * needs. The tests share process-wide state: GvrViewer.Instance, BackgroundSound's static music
 * calls, Screen.sleepTimeout, JsonMapper's registrations and Console output, which one test
 * redirects.
 */
using System;
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

public class ScriptTests {
	[Fact]
	public void BackgroundSoundLoopsTheMusicAndALaterOneRemovesItself (){
		var first = new GameObject ();
		var music = first.AddComponent<AudioSource> ();
		first.AddComponent<BackgroundSound> ();
		var second = new GameObject ();
		second.AddComponent<AudioSource> ();
		second.AddComponent<BackgroundSound> ();
		// Both objects finish Awake before either gets Start, the order in which the second
		// component is expected to remove itself.
		foreach (var message in new[] { "Awake", "Start" }) {
			first.SendMessage (message);
			second.SendMessage (message);
		}
		Assert.Null (second.GetComponent<BackgroundSound> ());
		Assert.True (music.loop && music.isPlaying);
		Assert.Equal ("SnowballMusic", music.clip.name);
		BackgroundSound.playPause ();
		Assert.False (music.isPlaying);
		BackgroundSound.playPlay ();
		Assert.True (music.isPlaying);
		BackgroundSound.playStop ();
		Assert.False (music.isPlaying);
	}

	[Fact]
	public void CoinVanishesWithASoundOnlyForThePlayer (){
		foreach (var tag in new[] { "sanka", "Untagged" }) {
			var coin = new GameObject ();
			var sound = coin.AddComponent<AudioSource> ();
			var shown = coin.AddComponent<MeshRenderer> ();
			coin.AddComponent<Coin> ();
			coin.SendMessage ("Start");
			coin.SendMessage ("OnTriggerEnter", new GameObject { tag = tag }.AddComponent<Collider> ());
			// For sanka the sound plays and the renderer is disabled, while for any other tag the
			// sound stays off and the renderer stays enabled.
			Assert.Equal (tag == "sanka", sound.isPlaying);
			Assert.Equal (tag != "sanka", shown.enabled);
		}
	}

	[Fact]
	public void GameOverSoundPlaysOnStart (){
		var gameOver = new GameObject ();
		var sound = gameOver.AddComponent<AudioSource> ();
		gameOver.AddComponent<GameOverSound> ();
		gameOver.SendMessage ("Start");
		Assert.True (sound.isPlaying);
	}

	[Fact]
	public void MoveSteersByTheHeadRoll (){
		var player = new GameObject ();
		player.AddComponent<Move> ();
		player.SendMessage ("Start");
		GvrViewer.Instance.HeadPose.Orientation = new Quaternion { z = 0.5f };
		player.SendMessage ("Update");
		Assert.Equal (-1, Screen.sleepTimeout);
		// A roll of 0.5 gives one step of -0.5 times 0.0001, that is -0.00005 on x from the
		// origin.
		Assert.Equal (-0.5f * 0.0001f, player.transform.position.x);
	}

	[Fact]
	public void CamAnimFollowsTheTarget (){
		var target = new GameObject ();
		target.transform.position = new Vector3 (1, 2, 3);
		target.transform.rotation = new Quaternion { y = 1 };
		var camera = new GameObject ();
		camera.AddComponent<CamAnim> ().target = target;
		camera.SendMessage ("Update");
		// Target (1, 2, 3) puts the camera at (1, 12, 13), ten up and ten along z, with the
		// target's rotation copied.
		Assert.Equal (new Vector3 (1, 12, 13), camera.transform.position);
		Assert.Equal (1, camera.transform.rotation.y);
	}

	[Fact]
	public void ColliderForcePrintsForceWhileATriggerStays (){
		var trigger = new GameObject ();
		trigger.AddComponent<ColliderForce> ();
		var output = new StringWriter ();
		Console.SetOut (output);
		trigger.SendMessage ("OnTriggerStay", new GameObject ().AddComponent<Collider> ());
		Assert.Equal ("Force" + Environment.NewLine, output.ToString ());
	}

	[Fact]
	public void UnityTypeBindingsWriteUnityTypesAndTypesByName (){
		UnityTypeBindings.Register ();
		Assert.Equal ("{\"x\":1,\"y\":2,\"z\":3}", JsonMapper.ToJson (new Vector3 (1, 2, 3)));
		Assert.Equal (typeof(Coin), JsonMapper.ToObject<Type> (JsonMapper.ToJson (typeof(Coin))));
		JsonMapper.RegisterExporter<Vector2> ((v, w) => w.Write ("mine"));
		// Calling Register again keeps the Vector2 exporter registered just before it, as the next
		// assert shows.
		UnityTypeBindings.Register ();
		Assert.Equal ("\"mine\"", JsonMapper.ToJson (new Vector2 ()));
	}
}
