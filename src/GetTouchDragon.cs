using UnityEngine;

/// <summary>
/// The W key and a touch both send OnCallSpecialSkill with 2 to the root, so the two paths trigger
/// the same skill.
/// </summary>
public class GetTouchDragon : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Update(){
		if(Input.GetKeyDown("w")){
			this.transform.root.SendMessage("OnCallSpecialSkill",2);
		}
	}
	
	void OnTouchBegan(){
		this.transform.root.SendMessage("OnCallSpecialSkill",2);
	}
}
