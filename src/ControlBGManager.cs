/*
 * Slides this object up by speedMove per physics step while hasChanged is true and y is below 7,
 * and back down toward y 0 when it is false.
 */
using UnityEngine;

public class ControlBGManager : MonoBehaviour {
	public float speedMove;
	private bool hasChanged;
	
	// Use this for initialization
	void Start () {
	
	}

	public void OnSetHasChanged(bool change)
	{
		hasChanged = change;	
	}
	
	void FixedUpdate()
	{
		if(hasChanged)
		{
			if(transform.position.y < 7f)
			{
				transform.Translate(0, speedMove, 0);
			}
		}
		else
		{
			if(transform.position.y > 0)
			{
				transform.Translate(0, -1f*speedMove, 0);
			}
		}
	}
}
