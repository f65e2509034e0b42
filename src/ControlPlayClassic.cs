using UnityEngine;

/// <summary>
/// Works as a start button: OnTouchBegan hides its texture by setting alpha to 0, and any touch end
/// shows it again at alpha 0.7.
/// </summary>
public class ControlPlayClassic : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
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

	/// <summary>
	/// A release on the button asks the object named AudioController for the click sound, then
	/// loads the InGame scene.
	/// </summary>
	void OnTouchEnded ()
	{ 
		GameObject.Find ("AudioController").SendMessage ("CallClickAudio");
		Application.LoadLevel ("InGame"); 
	}
}
