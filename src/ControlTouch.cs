/*
 * Turns mouse button 0 into touch messages for GUI textures: on press, OnTouchBegan to those under
 * the pointer; on release, OnTouchEnded to those under it and then OnTouchEndedAnyWhere to all of
 * them.
 */
using UnityEngine;

public class ControlTouch : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			foreach(GUITexture g in FindObjectsOfType(typeof(GUITexture))){
				if(g.HitTest(Input.mousePosition)){
					g.SendMessage("OnTouchBegan", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		if(Input.GetMouseButtonUp(0)){
			// One list serves both release loops, so the same textures get both messages.
			Object[] textures = FindObjectsOfType(typeof(GUITexture));
			foreach(GUITexture g in textures){
				if(g.HitTest(Input.mousePosition)){
					g.SendMessage("OnTouchEnded", SendMessageOptions.DontRequireReceiver);
				}
			}
			foreach(GUITexture g in textures){
				g.SendMessage("OnTouchEndedAnyWhere", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
