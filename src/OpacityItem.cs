/*
 * Makes an object pulse by swinging opc between 0.8 and 1 in steps of 0.025 each GUI pass,
 * applying it to all colour channels and alpha.
 */
using UnityEngine;

public class OpacityItem : MonoBehaviour
{
	public float opc;
	private bool change;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnGUI ()
	{
		if (!change) {
			if (opc > 0.8) {
				opc = opc - 0.025f;
			} else {
				change = true;
			}
		} else {
			if (opc < 1f) {			
				opc = opc + 0.025f;
			} else {
				change = false;
			}
		}
		renderer.material.color = new Color (opc, opc, opc, opc);
	}
}
