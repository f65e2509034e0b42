using UnityEngine;

public class FlipTexture : MonoBehaviour {
	float x,y,z;
	Vector3 v;
	// Use this for initialization
	void Start () {
		v = this.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("f")){
			OnFlip();
		}
	}
	
	void OnFlip(){
		x = this.transform.localScale.x;
		v.x = -x;
		this.transform.localScale= v;
	}
}
