/*
 * Turns an enemy's collisions into messages to its root. Hits from mele, rotate or ranger
 * colliders kill it. Player contact also kills it, sends OnMoveZ and notifies the player. Rock
 * triggers turn the wall state on, when allowWall is set, and off.
 */
using UnityEngine;

public class ControlPhysicEnemy : MonoBehaviour {
	public bool allowWall;
	private bool hasStomp;
	private int stompRight;
	private int stompLeft;
	// Use this for initialization
	void Start () {
		stompRight=1;
		stompLeft=1;
	}

	void OnTriggerExit(Collider other){		
		if(other.tag =="rock"){
			transform.root.SendMessage("OnDeActWall");

		}
	}

	/// <summary>
	/// Each side flag goes to −1 and stays there.
	/// </summary>
	public void OnStomp(string g){
		if(g=="right"){
			stompRight=-1;
		}else if(g=="left"){
			stompLeft=-1;
		}


	}
	
	void OnTriggerEnter (Collider other) {
		// The product is negative only when exactly one side has been stomped; stomping both sides
		// brings it back to 1. This check runs alongside the tag chain below.
		if (other.tag=="checkfoot" && stompLeft*stompRight<0) {
			transform.root.SendMessage ("OnDestroyNow");
		}
		if (other.tag == "mele" || other.tag == "rotate") {
			transform.root.SendMessage("OnCreepDie");
		} else if (other.tag == "ranger") {

			other.SendMessage ("OnDestroySelf");
			transform.root.SendMessage("OnCreepDie");
						} else if (other.tag == "player") {
			transform.root.SendMessage ("OnCreepDie");
			transform.root.SendMessage("OnMoveZ");

			other.SendMessage("OnGetEnemy");
				} else if(other.tag=="flash"){
					transform.root.SendMessage("OnMoveZ");
				}else if(other.tag =="rock" && allowWall){
			transform.root.SendMessage("OnActWall");
		}

	}
}
