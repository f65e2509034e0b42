/*
 * When a collider tagged player or rotate enters, destroys this item and sends GameManagement the
 * food sound and 150 health. The sends still run because Destroy takes effect only at the end of
 * the frame.
 */
using UnityEngine;

public class ControlHeathItem : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other){
		if(other.tag=="player" || other.tag == "rotate"){
		Destroy(gameObject);
			GameObject.Find("GameManagement").SendMessage("INeedAudioFoodItem");
			GameObject.Find("GameManagement").SendMessage("OnAddHeathFI", 150);
					}
	}
}
