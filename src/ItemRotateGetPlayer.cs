using UnityEngine;

/// <summary>
/// Only the "player" tag picks it up, unlike the point items, which also accept "rotate". Pickup
/// plays the item sound and starts the player's rotate skill.
/// </summary>
public class ItemRotateGetPlayer : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "player"){
			Destroy(this.gameObject);
			GameObject.Find("GameManagement").SendMessage("INeedAudioFoodItem");
			GameObject.Find("GameManagement").SendMessage("OnCallSkillRotatePlayer");
		}
	}
}
