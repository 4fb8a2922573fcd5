/*
 * Keeps the screen awake and moves this object along its local x axis each frame by the head
 * pose's orientation z.
 */
using UnityEngine;

public class Move : MonoBehaviour {
 

	public float speed = 6f;
	public Quaternion rotation = Quaternion.identity;
	public GameObject CardbrdHead;
	public bool Check;
	public GameObject gund;

	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		CheckFin = true;
	}

	bool CheckFin;

	void Update(){

		// E.g. an orientation z of 0.5 moves the object -0.00005 units along local x that frame.
		transform.Translate(-GvrViewer.Instance.HeadPose.Orientation.z * 0.0001f,0,0);
	}
}
