/*
 * When a collider tagged checkfoot enters, sends this trap's type string as OnStomp to the root's
 * AreaFire child.
 */
using UnityEngine;

public class ControlCheckTrapInLand : MonoBehaviour {
	public string type;

	void OnTriggerEnter (Collider other) {
		if (other.tag=="checkfoot") {
			transform.root.FindChild("AreaFire").SendMessage("OnStomp",type);
		}
	}
}
