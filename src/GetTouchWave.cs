using UnityEngine;

public class GetTouchWave : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("q")){
			this.transform.root.SendMessage("OnCallSpecialSkill",1);
		}
	}
	
	void OnTouchBegan(){
		this.transform.root.SendMessage("OnCallSpecialSkill",1);
	}
}
