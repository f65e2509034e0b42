using UnityEngine;

/// <summary>
/// On touching "checkfoot" it sets the root's Graphic child to row 1 and asks the root to play the
/// jump sound.
/// </summary>
public class GetFoot : MonoBehaviour {
	bool hasRoad;
	void OnTriggerEnter(Collider other){
		if(other.tag == "checkfoot"){
			this.transform.root.Find("Graphic").SendMessage("OnSetRowNumber",1);
			this.transform.root.SendMessage("OnActAudioJump");
		}
	}
}
