/*
 * Hides its texture and loads the InMode scene as soon as it is touched.
 */
using UnityEngine;

public class GetTouchReplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTouchBegan()
	{
		gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		Application.LoadLevel("InMode");
	}
	
	void OnTouchEndedAnyWhere()
	{
		
	}
}
