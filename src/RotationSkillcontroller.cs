/*
 * Drives the rotate-skill object spawned over the hidden player. For its first 7 seconds it glides
 * to (-6, 1, 0), then sweeps right to x = -2 and bobs between y 2.5 and -2. Afterwards it glides
 * back to that point and tells graphicR to switch to row 2. That row's animation sends
 * OnSkillReturnPlayer, which destroys the object and clears the manager's rotate flag so the
 * player returns.
 */
using UnityEngine;

public class RotationSkillcontroller : MonoBehaviour
{
	public GameObject graphicR;
	public float speed = 2f;
	public Transform endMarker;
	private Vector3 target;
	private float startTime;
	private float journeyLength;
	private Vector3 t;
	private float durTime;
	private float currentTime;
	private bool hasExistSkill;
	private bool hasSkillRotate;
	private bool sinceTime;
	private bool changePos;

	void Start ()
	{
		durTime = Time.time;
		
		startTime = Time.time;
		t = transform.position;
		target = new Vector3 (-6f, 1f, 0f);
		
		journeyLength = Vector3.Distance (t, target);
	}

	void Update ()
	{
		currentTime = Time.time;
		if (!hasExistSkill) {
			OnSkillMove ();
			// Clearing hasSkillRotate makes the next frames glide again; sinceTime captures the
			// glide start point and distance only once.
			if (currentTime - durTime > 7f) {
				hasExistSkill = true;
				hasSkillRotate = false;
			}
		} else {
			if (!hasSkillRotate) {
				if (!sinceTime) {
					sinceTime = true;
					startTime = Time.time;
					t = transform.position;
					journeyLength = Vector3.Distance (t, target);
				}
				RunObj ();
			} else {
			    if(sinceTime){
					sinceTime = false;
					graphicR.SendMessage ("OnSetRowNumber", 2);
					Debug.Log ("OnSetRowNumber: 2");
				}
			}
		}
	}
	
	private void OnSkillMove(){		
		if (!hasSkillRotate) {
			RunObj ();
		} else {
		RunSkill ();
		}
	}
	
	private void RunSkill ()
	{
		if (transform.position.x < -2f) {
			transform.Translate (0.1f, 0f, 0f);			
		} else {
			if (!changePos) {
				if (transform.position.y < 2.5f) {
					transform.Translate (0f, 0.125f, 0f);
				} else {
					changePos = true;
				}
			} else {
				if (transform.position.y > -2.0f) {
					transform.Translate (0f, -0.125f, 0f);			
				} else {
					changePos = false;
				}	
			}
		}
	}
	
	private void RunObj ()
	{
		float distCovered = (Time.time - startTime) * speed;
		float fracJourney = distCovered / journeyLength;
		// Arrival is judged by the fraction reaching 1, and hasSkillRotate then moves the caller
		// on to sweeping or to the row change.
		if (fracJourney >= 1f) {
			hasSkillRotate = true;
		} else {
			transform.position = Vector3.Lerp (t, target, fracJourney);
		}
	}
	
	private void OnSkillReturnPlayer ()
	{
		Destroy (gameObject);
		// Destroy takes effect at the end of the frame, so this message is still sent.
		GameObject.Find ("GameManagement").SendMessage ("OnHasRotateSkill", false);
	}
}
