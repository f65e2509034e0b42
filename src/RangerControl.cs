/*
 * Moves a fired shot right by speed each physics step and destroys it once its x reaches 9.
 */
using UnityEngine;

/// <summary>
/// Worked when player fired. Move and control collider
/// </summary>
public class RangerControl : MonoBehaviour
{
	public float speed;
	// Use this for initialization
	void Start ()
	{
	
	}
	// Update is called once per frame
	void FixedUpdate ()
	{
		if (transform.position.x < 9f) {	
			transform.Translate (speed, 0, 0);
		} else {
			Destroy (gameObject);
		}		
	}
}
