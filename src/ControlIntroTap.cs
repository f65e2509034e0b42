/*
 * Hides this object when it receives OnTapIntro.
 */
using UnityEngine;

public class ControlIntroTap : MonoBehaviour {

	void OnTapIntro(){
		gameObject.SetActive(false);
	}


}
