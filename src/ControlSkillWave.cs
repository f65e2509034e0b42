using UnityEngine;

public class ControlSkillWave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void OnDestroySelfss(){
		Destroy(gameObject);
	}
	public void OnDestroySelf(){


	}
}
