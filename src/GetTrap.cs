using UnityEngine;

/// <summary>
/// When the player touches the trap, GameManagement is told to hurt the player and the player
/// object gets OnDestroySelf.
/// </summary>
public class GetTrap : MonoBehaviour {
	void OnTriggerEnter(Collider other){
		if(other.tag == "player"){
			GameObject.Find("GameManagement").SendMessage("OnHurtPlayer");
			other.SendMessage("OnDestroySelf");
		}
	}
}
