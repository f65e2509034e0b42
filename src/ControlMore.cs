/*
 * When touched, hides its texture and plays the second click sound; when any touch ends, it
 * returns to half alpha.
 */
using UnityEngine;

public class ControlMore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnTouchEndedAnyWhere()
	{
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);	
	}
	
	void OnTouchBegan()
	{
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);	
		GameObject.Find("AudioController").SendMessage("CallClick2Audio");
	}
}
