/*
 * Plays sounds on three audio objects by index by sending OnSetHasPlay: 0 for the background, 1
 * and 2 for the two click calls. All of them are skipped while muted, and the mute choice is saved
 * to PlayerPrefs under "audio".
 */
using UnityEngine;

public class BGAudioController : MonoBehaviour {
	public GameObject[] audioMs;
	private bool firstBG;
	private bool hasMute;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Background audio is requested once, on the first frame audioMs[0] exists; if muted at
		// that moment it is not retried.
		if(audioMs[0])
		{
			if(firstBG == false)
			{
				firstBG = true;
				CallBGAudio();
			}
		}
	}
	
	private void CallClick2Audio()
	{
		if(hasMute == false)
		{
			audioMs[2].SendMessage("OnSetHasPlay");
		}
	}
	
	private void CallBGAudio()
	{
		if(hasMute == false)
		{
			audioMs[0].SendMessage("OnSetHasPlay");
		}
	}
	
	private void CallClickAudio()
	{
		if(hasMute == false)
		{
			audioMs[1].SendMessage("OnSetHasPlay");
		}
	}
	
	public void OnSetAudio(bool a)
	{
		if(a == true)
		{
			hasMute = false;
			PlayerPrefs.SetInt("audio", 1);
		}
		else
		{
			hasMute = true;
			PlayerPrefs.SetInt("audio", 0);
		}
		
		PlayerPrefs.Save();
	}
	
}
