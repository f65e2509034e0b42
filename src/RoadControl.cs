/*
 * Moves a platform left by speed each physics step and destroys it past x = -25; the manager
 * pushes speed and pause into it by message. After OnAutoSendPlayer it stops scrolling and glides
 * to the object tagged player at speedA units per second. OnSetCheck asks the object named
 * GameManagement to spawn the next road.
 */
using UnityEngine;

/// <summary>
/// Control road and move
/// </summary>
public class RoadControl : MonoBehaviour
{
	public float speed;
	private bool paused;
	public float speedA = 1.0F;
	private bool autoSend;
	private bool check;
	public Transform endMarker;
	private Vector3 target;
	private float startTime;
	private float journeyLength;
	private Vector3 t;
	// Use this for initialization
	void Start ()
	{
		// Zero means no speed was pushed yet, so a default of -0.12 per step is used until the
		// manager overrides it.
		if (speed == 0f) {
			OnSetSpeedRoad (-0.12f);
		}
	}

	private void OnAutoSendPlayer ()
	{
		autoSend = true;
	}
	
	// Update is called once per frame
	void FixedUpdate ()
	{
		if (!paused) {
			if (!autoSend) {				
				if (transform.position.x > -25f) {
					transform.Translate (speed, 0, 0);
				} else {
					Destroy (gameObject);
				}
			} else {
				// A lost target is looked up again, and clearing check makes RunObj restart the
				// glide from the current position. If no player exists, the exception is swallowed
				// and the lookup repeats next step.
				if (!endMarker) {
					check = false;
					try {				
						endMarker = GameObject.FindGameObjectWithTag ("player").transform;
					} catch (System.Exception) {
					}
				}
				if (endMarker) {
					target = endMarker.position;
					RunObj ();	
				}
			}
		}
	}

	private void RunObj ()
	{
		if(!check){
			check = true;
			startTime = Time.time;
			t = transform.position;
			journeyLength = Vector3.Distance (t, target);		
		}
		// Fraction is elapsed seconds times speedA over the start distance: 4 units away at speedA
		// 1, the road is halfway after 2 s. Lerp clamps past 1, so it stops on the target.
		float distCovered = (Time.time - startTime) * speedA;
		float fracJourney = distCovered / journeyLength;
		transform.position = Vector3.Lerp (t, target, fracJourney);
	}

	public void OnSetSpeedRoad (float speed)
	{
		this.speed = speed;
	}

	public void OnSetPause (bool pause)
	{
		if (pause != paused) {
			paused = pause;
		}
	}

	public void OnSetCheck ()
	{
		GameObject.Find ("GameManagement").SendMessage ("OnCallNewRoad");
	}
}
