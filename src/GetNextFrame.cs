/*
 * On release, sends OnNextBackGround to the root and plays the second click; touch start hides the
 * texture, and any touch end restores 0.7 alpha.
 */
using UnityEngine;

public class GetNextFrame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnTouchEndedAnyWhere()
	{
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.7f);	
	}
	
	void OnTouchBegan()
	{
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);	
	}
	
	void OnTouchEnded()
	{
		transform.root.SendMessage("OnNextBackGround");
		GameObject.Find("AudioController").SendMessage("CallClick2Audio");
	}
}
