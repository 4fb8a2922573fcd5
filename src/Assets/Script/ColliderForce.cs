/*
 * Logs a message every physics step a collider stays inside this trigger.
 */
using UnityEngine;

public class ColliderForce : MonoBehaviour {

	void OnTriggerStay(Collider other)
	{
		print ("Force");
	}
}
