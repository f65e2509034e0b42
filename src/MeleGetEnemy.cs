/*
 * Sends OnDestroySelf to any collider tagged "enemy" that enters this trigger.
 */
using UnityEngine;

public class MeleGetEnemy : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "enemy")
		{
			other.SendMessage("OnDestroySelf");
		}
	}
}
