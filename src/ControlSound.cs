/*
 * At start, reads the saved "audio" setting, with on as the default. It hides the texture when
 * sound is off and passes the setting to AudioController. A touch or the S key flips it.
 */
using UnityEngine;

public class ControlSound : MonoBehaviour {
	private bool check;
	private bool hasAudio;
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("audio"))
		{
			if(PlayerPrefs.GetInt("audio") == 1)
			{
				hasAudio = true;
			}
			else
			{
				hasAudio = false;
			}
		}
		else
		{
			hasAudio = true;
		}
		if(hasAudio == false)
		{
			check = true;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		}
		GameObject.Find("AudioController").SendMessage("OnSetAudio", hasAudio);
	}
	
	void Update()
	{
		if(Input.GetKeyDown("s"))
		{
			OnTouchBegan();
		}
	}
	
	void OnTouchBegan()
	{
		// check true means muted. The click is sent after OnSetAudio, so it is heard only when
		// sound has just been turned on.
		if(check == false)
		{
			check = true;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
			GameObject.Find("AudioController").SendMessage("OnSetAudio", false);
		}
		else
		{
			check = false;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.6f);
			GameObject.Find("AudioController").SendMessage("OnSetAudio", true);
		}
		GameObject.Find("AudioController").SendMessage("CallClickAudio");
	}
	
}
