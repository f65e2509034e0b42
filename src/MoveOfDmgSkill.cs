/*
 * Slides its object right by 0.4 units each physics step until x reaches 8, then leaves it there.
 */
using UnityEngine;

public class MoveOfDmgSkill : MonoBehaviour
{
	// Use this for initialization
	void  Start ()
	{
	}
	// Update is called once per frame
	void FixedUpdate ()
	{
		if (transform.position.x < 8f) {
			transform.Translate (0.4f, 0f, 0);
		}
	}
}
