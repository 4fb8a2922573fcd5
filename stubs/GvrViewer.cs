// Stand-in for the Google VR SDK's GvrViewer: the head pose that the Cardboard headset would report, set by the engine's part.
using UnityEngine;

public class GvrViewer {
	public static GvrViewer Instance = new GvrViewer ();
	public Pose3D HeadPose = new Pose3D ();
}

public class Pose3D {
	public Quaternion Orientation = Quaternion.identity;
}
