/*
 * Hides its texture and loads the MainScreen scene on the first touch.
 */
using UnityEngine;

public class GetTouchMenu : MonoBehaviour {

	void OnTouchBegan()
	{
		gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		Application.LoadLevel("MainScreen");
	}
	
	void OnTouchEndedAnyWhere()
	{
		
	}
}
