using UnityEngine;

/// <summary>
/// Moves 0.25 units right per physics step and destroys itself once x reaches 11; its OnDestroySelf
/// does nothing, so that message has no effect here.
/// </summary>
public class ControllSkillDragon : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate () {
		if(this.transform.position.x < 11){
			this.transform.Translate(0.25f,0,0);
		}else{
			Destroy(this.gameObject);
		}
	}
	
	void OnDestroySelf(){
		
	}
}
