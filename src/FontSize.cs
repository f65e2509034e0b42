using UnityEngine;

public class FontSize : MonoBehaviour {
	public float percent;
	int size;
	void Start () {
		if(percent==0){
			percent = 15f;
		}
		size = Mathf.FloorToInt(Screen.width/percent);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI(){
		this.gameObject.guiText.fontSize = size;
	}
}
