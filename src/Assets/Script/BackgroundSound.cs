/*
 * Keeps one looping music player alive across scene loads and lets any script pause, stop or
 * resume it through static calls on that instance.
 */
using UnityEngine;

public class BackgroundSound : MonoBehaviour {
	AudioSource _audioSource;
	AudioClip _sankaSound;
	private static BackgroundSound _theOnly = null;

	void Awake(){
		// The first instance to wake keeps the music and persists; any later copy destroys this
		// component instead.
		if (_theOnly == null) {
			_audioSource = GetComponent<AudioSource> ();
			_sankaSound = Resources.Load<AudioClip> ("Audio/SnowballMusic");
			_theOnly = this;
			DontDestroyOnLoad (this);
		} else {
			Destroy (this);
		}
	}
	
	// Use this for initialization
	void Start () {
		_audioSource.loop = true;
		_audioSource.clip = _sankaSound;
		_audioSource.Play ();
	}

	//音楽を一時停止
	public static void playPause(){
		// Each of these static controls does nothing while no instance has been kept.
		if (_theOnly != null && _theOnly._audioSource.isPlaying) {
			_theOnly._audioSource.Pause ();
		}
	}

	//音楽をストップ
	public static void playStop(){
		if (_theOnly != null) {
			_theOnly._audioSource.Stop ();
		}
	}

	//音楽を再生
	public static void playPlay(){
		if (_theOnly != null) {
			_theOnly._audioSource.Play ();
		}
	}
}
