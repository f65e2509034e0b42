/*
 * Reads the saved "vibrate" setting, with on as the default, and hides the texture when it is off.
 * Each touch plays a click, flips and saves the setting, and vibrates once when turning it on.
 */
using UnityEngine;

public class ControlVibrate : MonoBehaviour {
	private bool check;
	private bool hasVibrate;
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("vibrate"))
		{
			if(PlayerPrefs.GetInt("vibrate") == 1)
			{
				hasVibrate = true;
			}
			else
			{
				hasVibrate = false;
			}
		}
		else
		{
			hasVibrate = true;
		}
		if(hasVibrate == false)
		{
			check = true;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		}
	}
	
	void OnTouchBegan()
	{
		GameObject.Find("AudioController").SendMessage("CallClickAudio");
		// check true means vibration is off.
		if(check == false)
		{
			check = true;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
			PlayerPrefs.SetInt("vibrate", 0);
		}
		else
		{
			check = false;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.6f);
			Handheld.Vibrate();
			PlayerPrefs.SetInt("vibrate", 1);
		}
		PlayerPrefs.Save();
	}
}
