using UnityEngine;

public class ControlExplosion : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDestroySelf(){
		Destroy (gameObject);
	}
}
