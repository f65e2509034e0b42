/*
 * On release or the O key, sends OnSetHasChanged(true) to the root and plays the second click.
 * Touch start hides the texture, and any touch end restores half alpha.
 */
using UnityEngine;

public class ControlOption : MonoBehaviour {
	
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
	}
	
	void OnTouchEnded()
	{
		transform.root.SendMessage("OnSetHasChanged", true);
		GameObject.Find("AudioController").SendMessage("CallClick2Audio");
	}
	
	void Update()
	{
		if(Input.GetKeyDown("o"))
		{
			OnTouchEnded();
		}
	}
}
