/*
 * Moves an enemy left by speed on each fixed step, stands still while a wall flag is set, and
 * destroys itself once x is -10 or less. Messages from other scripts set the flag, kill it, or
 * move it.
 */
using UnityEngine;

public class ControlEnemy : MonoBehaviour {
	public float speed;
	public int score;
	public string type;
	private bool hasDie;
	private bool hasWall;

	void FixedUpdate () {
		if(transform.position.x>-10){
			if(!hasWall){
				transform.Translate(-speed, 0, 0);
			}
		}else{
			Destroy(gameObject);
		}
	}

	void OnCreepDie(){
		// hasDie makes any repeat call do nothing, so score, combo and the death sound count once
		// per enemy.
		if(!hasDie){
			hasDie = true;
			transform.FindChild("Graphic").SendMessage("OnSetRowNumber", 1);
			GameObject.Find("GameManagement").SendMessage("OnAddScores", score);
			GameObject.Find("GameManagement").SendMessage("OnSetCombo");
			GameObject.Find("GameManagement").SendMessage("INeedAudioCreepDie", type);
		}
	}

	void OnDestroySelf(){
		Destroy(gameObject);
	}

	void OnDestroyNow(){
		Destroy(gameObject);
	}

	void OnMoveZ(){
		// Moving 10 on z takes its boxes, which are 2 deep, out of overlap with everything at z 0.
		transform.Translate(0, 0, 10f);
	}

	void OnActWall(){
		hasWall = true;
	}

	void OnDeActWall(){
		hasWall = false;
	}
}
