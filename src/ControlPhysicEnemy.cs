using UnityEngine;

public class ControlPhysicEnemy : MonoBehaviour {
	public bool allowWall;
	private bool hasStomp;
	private int ir;
	private int il;
	// Use this for initialization
	void Start () {
		ir=1;
		il=1;
	}

	void OnTriggerExit(Collider other){		
		if(other.tag =="rock"){
			transform.root.SendMessage("OnDeActWall");

		}
	}

	public void OnStomp(string g){
		if(g=="right"){
			ir=-1;
		}else if(g=="left"){
			il=-1;
		}


	}
	
	void OnTriggerEnter (Collider other) {
		if (other.tag=="checkfoot" && il*ir<0) {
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
