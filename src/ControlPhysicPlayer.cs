/*
 * Pulls the body down with gravity on each fixed step, and allows a jump only after OnActAudioJump
 * has marked it as on a road; each jump uses that mark up.
 */
using UnityEngine;

public class ControlPhysicPlayer : MonoBehaviour {
	public float gravity = 25.0f;
	public float jumpSpeed;
	private bool hasRoad;

	void FixedUpdate () {
		rigidbody.AddForce(new Vector3(0, -gravity, 0));
	}

	public void OnSetGravityCurrent(float g){
		gravity = g;
	}

	void OnJump(){
		if(hasRoad){
			hasRoad = false;
			// With jumpSpeed 11 and gravity 25, the body rises for 11/25 = 0.44 s, about 2.4
			// units, before it falls.
			rigidbody.velocity = new Vector3(0, jumpSpeed, 0);
			transform.FindChild("Graphic").SendMessage("OnSetRowNumber", 2);
		}
	}

	void OnActAudioJump(){
		hasRoad = true;
	}
}
