using UnityEngine;

public class ControlAudio : MonoBehaviour {
	public AudioClip[] clips;

	// Clip numbers start at 1
	void OnSetClip(int c){
		audio.clip = clips[c-1];
	}

	void OnSetHasPlay(){
		audio.Play();
	}
}
