using UnityEngine;

/// <summary>
/// On touching "checkroad" it destroys itself and sends OnSetCheck to the root; Destroy is
/// deferred, so the message still goes out.
/// </summary>
public class GetCheckRoad : MonoBehaviour {
	void OnTriggerEnter(Collider other){
		if(other.tag == "checkroad"){
			Destroy(this.gameObject);
			this.transform.root.SendMessage("OnSetCheck");
		}
	}
}
