/*
 * Hides this object when it receives OnDeactive.
 */
using UnityEngine;

public class ControlBloodBoss : MonoBehaviour {

	void OnDeactive(){
		gameObject.SetActive(false);
	}
}
