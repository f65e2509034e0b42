using UnityEngine;

/// <summary>
/// Pulses the GUI texture's alpha between 0 and 0.5 in steps of 0.025 per OnGUI call, so the speed
/// follows how often OnGUI runs. A touch is passed to the parent as OnTapIntro.
/// </summary>
public class GetTapIntro : MonoBehaviour {
	float opc;
	bool change;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnGUI(){
		if(!change){
			if(opc>0){
				opc-=0.025f;
			}else{
				change = true;
			}
		}else{
			if(opc<0.5){
				opc+=0.025f;
			}else{
				change = false;
			}
		}
		this.gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f,opc);
	}
	
	void OnTouchBegan(){
		this.transform.parent.SendMessage("OnTapIntro");
	}
}
