/*
 * Moves a boss skill left by 0.1 each physics step and destroys it past x = −10. A melee or ranged
 * hit switches to the end graphic and restarts its animation through OnReturnTime. A rotate hit
 * destroys it, and player contact notifies the player. OnDestroySelf replaces it with childS when
 * childS is set.
 */
using UnityEngine;

public class ControlSkillBoss : MonoBehaviour {
	public GameObject graphicSkill;
	public GameObject graphicEnd;
	public GameObject childS;
	// Use this for initialization
	void Start () {

		graphicSkill.SetActive(true);
		graphicEnd.SetActive(false);
	
	}


	void FixedUpdate () {
	
		if(transform.position.x>-10){
			transform.Translate(-0.1f, 0	, 0);
		}else{		
			Destroy(gameObject);
	}
	}
	void OnTriggerEnter(Collider other){

	if(other.tag =="mele"){
			OnCreateEndSkill();
		}else if(other.tag =="ranger"){
			other.SendMessage("OnDestroySelf");
			OnCreateEndSkill();
		}else if(other.tag =="rotate"){
			
				Destroy(gameObject);
		}
		else  if(other.tag =="player"){
			other.SendMessage("OnGetEnemy");
		}
	
	}

	void OnCreateEndSkill(){
		graphicSkill.SetActive(false);

		graphicEnd.SetActive(true);

		graphicEnd.SendMessage("OnReturnTime");
	}

	void OnDestroySelf(){
		if(childS){
		Destroy(gameObject);

		// Instantiate still runs after Destroy, because the destroy takes effect only at the end
		// of the frame.
		Instantiate(childS, transform.position, childS.transform.rotation);
			}else{

		Destroy(gameObject);

			}

	}
}
