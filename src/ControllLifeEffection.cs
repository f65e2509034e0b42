using UnityEngine;

public class ControllLifeEffection : MonoBehaviour {
	float currentTime;
	float lastTime;
	// Use this for initialization
	void Start () {
		lastTime =Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		currentTime= Time.time;
		if(currentTime-lastTime>0.9){
			Destroy(this.gameObject);
		}
	}
}
