/*
 * Starts this object's AudioSource playing as soon as the object starts.
 */
using UnityEngine;

public class GameOverSound : MonoBehaviour {
	public AudioClip _coinSound;
	AudioSource _audio;
	// Use this for initialization
	void Start () {
		_audio = GetComponent<AudioSource> ();
		_audio.Play ();
	}
}
