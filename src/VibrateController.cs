/*
 * Vibrates the device unless the vibrate setting is saved as 0; with no saved setting, it
 * vibrates.
 */
using UnityEngine;

public class VibrateController : MonoBehaviour {

	void OnCallVibrate()
	{
		if(PlayerPrefs.HasKey("vibrate") && PlayerPrefs.GetInt("vibrate") == 0)
		{
			return;
		}
		Handheld.Vibrate();
	}
}
