/*
 * On touch, stops the pulsing opacity on this object and plays a click. It then loads the InMode
 * scene once just over half a second has passed.
 */
using UnityEngine;

public class ControlPlay : MonoBehaviour {
	private float currentTime;
	private float lastTime;
	private bool hasPlay;
	
	// Use this for initialization
	void Start () {
		lastTime = 0;
	}
	
	void OnTouchBegan()
	{
		gameObject.SendMessage("OnSetStopO", true);
		hasPlay = true;
		GameObject.Find("AudioController").SendMessage("CallClickAudio");
	}
	
	void Update()
	{
		if(hasPlay)
		{
			currentTime = Time.time;
			// A zero lastTime means the delay has not started, so the first Update after the touch
			// records the start time.
			if(lastTime == 0)
			{
				lastTime = currentTime;
			}
			
			if(currentTime - lastTime > 0.5)
			{
				Application.LoadLevel("InMode");
			}
		}
	}
	
}
