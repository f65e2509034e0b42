/*
 * Jitters cameraShake by up to 0.1 on x and y for 0.5 s after the latest OnSetShake, then puts it
 * back where it started.
 */
using UnityEngine;

public class ControlShake : MonoBehaviour {
	public GameObject cameraShake;
	private Vector3 startPos;
	private float lastTime;
	private bool hasShake;

	void OnSetShake(){
		// The start position is saved only when a shake begins, so calls during a shake extend it
		// without saving a jittered position.
		if(!hasShake){
			hasShake = true;
			startPos = cameraShake.transform.position;
		}
		lastTime = Time.time;
	}

	// Update is called once per frame
	void Update () {
		if(hasShake){
			if(Time.time-lastTime<0.5f){
				cameraShake.transform.position = startPos + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0);
			}else{
				hasShake = false;
				cameraShake.transform.position = startPos;
			}
		}
	}
}
