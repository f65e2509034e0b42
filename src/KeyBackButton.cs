using UnityEngine;

/// <summary>
/// The Escape key, which is also the Android back button, quits the application.
/// </summary>
public class KeyBackButton : MonoBehaviour {
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	}
}
