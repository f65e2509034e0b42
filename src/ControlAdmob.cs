/*
 * Shows an interstitial ad through AdsControler every 120 seconds of play time; the other ad hooks
 * are empty.
 */
using UnityEngine;

public class ControlAdmob : MonoBehaviour {
	public string AD_UNIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	public string INTERSTIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
	public bool hidden = true;
	private float currentTime;
	private float lastTime;
    
	public void Awake()
	{
		
	}
	
	// Use this for initialization
	public void Start () {
		lastTime = Time.time;
	}
    
	public void OnCallFirstInterstitial()
	{
		AdsControler.ShowInterstitialOverGame_Android();
	}
	
	public void OnEnable()
	{
		
	}

	public void OnDisable()
	{
		
	}

	public void HandleInterstitialLoaded()
	{
		
	}
	
	public void OnCallAdmobWhenPause()
	{
		
	}
	
	void Update()
	{
		// A zero lastTime is treated as unset and replaced with the current time before measuring.
		if(lastTime == 0)
		{
			lastTime = Time.time;
		}
		
		currentTime = Time.time;
		// After the 120 seconds pass, the ad call fires and the interval restarts from the current
		// time.
		if(currentTime - lastTime >= 120)
		{
			lastTime = currentTime;
			OnCallFirstInterstitial();
		}
	}
}
