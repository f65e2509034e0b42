/*
 * On release or the B key, plays a click and sends OnSetHasChanged(false) to the root. Touch start
 * hides the texture, and any touch end restores half alpha.
 */
using UnityEngine;

public class ControlBackTap : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnTouchBegan()
	{
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);	
	}
	
	void OnTouchEnded()
	{
		GameObject.Find("AudioController").SendMessage("CallClickAudio");
		transform.root.SendMessage("OnSetHasChanged", false);
	}

	void OnTouchEndedAnyWhere()
	{
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);	
	}
	
	void Update()
	{
		if(Input.GetKeyDown("b"))
		{
			OnTouchEnded();
		}
	}
}
