/*
 * Handles a collectible point item: a "player" or "rotate" touch reports its type and score to
 * GameManagement (score defaults to 25 when left at 0). It also sets its graphic to row 1, and
 * EnemyAnimationTexture answers that row by sending OnDestroySelf back.
 */
using UnityEngine;

public class ControllItemPoint : MonoBehaviour {
	public string type;
	public GameObject graphic;
	public int score;
	// Use this for initialization
	void Start () {
		if(score == 0){
			score = 25;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "player" || other.tag == "rotate"){
			GameObject.Find("GameManagement").SendMessage("OnSetItemPoint",type);
			GameObject.Find("GameManagement").SendMessage("OnAddScores",score);
			graphic.SendMessage("OnSetRowNumber",1);
		}
	}
	
	void OnDestroySelf(){
		Destroy(this.gameObject);
	}
}
