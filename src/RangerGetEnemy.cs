/*
 * Lets a shot remove itself when sent OnDestroySelf, except for the dark and sword types, which
 * ignore the message.
 */
using UnityEngine;

/// <summary>
/// checked if ranger get anything - sticky and exploder
/// </summary>
public class RangerGetEnemy : MonoBehaviour
{
	public string type;

	// Use this for initialization
	void Start ()
	{
	}

	/// <summary>
	/// Destroy fire missile
	/// </summary>
	private void OnDestroySelf ()
	{
		if (type != "dark" && type != "sword") {			
			Destroy (gameObject);
		}
	}
}
