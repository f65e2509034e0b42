/*
 * Pulses this GUI texture's alpha up and down by 0.1 once every cd seconds, until OnSetStopO(true)
 * makes it fully transparent.
 */
using UnityEngine;

public class AffectionPlayButton : MonoBehaviour {
	public float cd;
	private float currentTime;
	private float lastTime;
	private float speed;
	private bool chanceOpacity;
	private bool stopO;
	
	// Use this for initialization
	void Start () {
		lastTime = Time.time;
		speed = 0.4f;
		chanceOpacity = true;
	}
	
	void OnSetStopO(bool stopOx)
	{
		stopO = stopOx;
	}
	
	// Update is called once per frame
	void Update () {
		currentTime = Time.time;
		if(currentTime - lastTime >= cd)
		{
			lastTime = currentTime;
			// Starting at 0.4 and falling, alpha goes 0.3, then turns and climbs 0.4 up to 0.9,
			// then turns and falls again, so it stays between about 0.3 and 0.9.
			if(speed <= 0.35f)
			{
				chanceOpacity = false;
			}
			else if(speed >= 0.85f)
			{
				chanceOpacity = true;
			}
			
			if(chanceOpacity == false)
			{
				speed += 0.1f;
			}
			else
			{
				speed -= 0.1f;
			}
			
			if(stopO == false)
			{
				guiTexture.color = new Color(1, 1, 1, speed);
			}
			else
			{
				guiTexture.color = new Color(1, 1, 1, 0);
			}
		}
	}
}
