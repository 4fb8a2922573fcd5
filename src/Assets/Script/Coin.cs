using UnityEngine;

public class Coin : MonoBehaviour {
	public AudioClip _coinSound;
	AudioSource _audio;


	// Use this for initialization
	void Start () {
		_audio = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other){
		// Only "sanka" objects trigger this, and only the mesh is hidden while the collider stays
		// active.
		if (other.gameObject.tag == "sanka") {
			//音を鳴らす
			_audio.Play();
			//当たったら消す
			GetComponent<MeshRenderer>().enabled = false;
		}
	}

}
