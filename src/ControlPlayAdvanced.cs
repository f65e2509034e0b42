/*
 * Works as a start button: OnTouchBegan makes its texture fully transparent, any touch end
 * restores alpha 0.7, and a release on it plays the click sound and loads InGame.
 */
using UnityEngine;

public class ControlPlayAdvanced : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTouchEndedAnyWhere ()
	{
		guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.7f);

	}

	void OnTouchBegan ()
	{
		guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0f);
	}

	void OnTouchEnded ()
	{ 
		GameObject.Find ("AudioController").SendMessage ("CallClickAudio");
		Application.LoadLevel ("InGame"); 
	}
}
