using UnityEngine;

/// <summary>
/// On a "player" or "rotate" touch it plays the item sound and grants quantity to the ranger
/// weapon. It then adds the score, which defaults to 20 when left at 0; Destroy is deferred, so the
/// later messages still go out.
/// </summary>
public class ItemRangerGetPlayer : MonoBehaviour {
	public int quantity;
	public int score;
	// Use this for initialization
	void Start () {
		if(score == 0){
			score = 20;
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "player" || other.tag == "rotate"){
			GameObject.Find("GameManagement").SendMessage("INeedAudioFoodItem");
			Destroy(this.gameObject);
			GameObject.Find("GameManagement").SendMessage("OnGetRangerWeapon",quantity);
			GameObject.Find("GameManagement").SendMessage("OnAddScores",score);
		}
	}
}
