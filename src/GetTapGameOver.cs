using UnityEngine;

public class GetTapGameOver : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTouchBegan(){
		Application.LoadLevel("InTotal");
	}
}
