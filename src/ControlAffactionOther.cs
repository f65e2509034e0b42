/*
 * Tracks the player's hit combo and a red hurt flash. OnSetCombo, also bound to the C key, raises
 * the count. Update shows comboEffect from two hits on, passes it the count, and clears everything
 * when the time window runs out. OnGUI fades the hurt overlay's alpha up to 0.5 and back down.
 * OnWhenKillBoss spawns lifeEffect one unit above the object tagged "player".
 */
using UnityEngine;

public class ControlAffactionOther : MonoBehaviour {
	GameObject playerLive;
	public GameObject lifeEffect;

	public GameObject hurtPlayer;
	public GameObject comboEffect;
	bool hasHurt;

	float opc;
	float currentTime;
	float lastTime;
	float durationCombo;
	int combo;
	int lastCombo;
	// Use this for initialization
	void Start () {
		comboEffect.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("c")){
			OnSetCombo();
		}
		currentTime = Time.time;
		if(combo>0){

			if(durationCombo==0){
				durationCombo = Time.time;
			}
			if(currentTime-durationCombo>0.7){
				durationCombo = 0;
				combo = 0;
				comboEffect.SetActive(false);
			}

			if(combo>=2){
				if(!comboEffect.activeSelf){
					comboEffect.SetActive(true);
					// When the effect first appears it always gets 2, whatever the count is; later
					// frames pass the real count.
					comboEffect.SendMessage("OnGetCombo", 2);
					lastCombo = combo;
				}else{
					comboEffect.SendMessage("OnGetCombo", combo);
				}
				if(lastCombo!=combo){
					lastCombo = combo;
					durationCombo = currentTime+0.6f;
				}
			}
		}
	}

	void OnGUI(){
		if(hasHurt){
			// The steps are per OnGUI call: 10 calls raise alpha to 0.5 and 100 calls bring it
			// back to 0.
			if(opc<0.5){
				opc+=0.05f;
			}else{
				hasHurt = false;
			}
		}else{
			if(opc>0){
				opc-=0.005f;
			}
		}
		hurtPlayer.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, opc);
	}

	void OnSetCombo(){
		combo++;
	}

	void OnHurtPlayer(){
		hasHurt =true;
		GameObject.Find("VirateController").SendMessage("OnCallVibrate");
		gameObject.SendMessage("CallAudioHurt");
	}

	public void OnWhenKillBoss(){
		OnCheckPlayerInThis();
		if(playerLive){

			float x = playerLive.transform.position.x;
			float y =	playerLive.transform.position.y;
			float z = playerLive.transform.position.z;
		Instantiate(lifeEffect,  new Vector3(x, y+1, z), lifeEffect.transform.rotation);
		gameObject.SendMessage("OnAddLifeToPlayer");
	}
	}

	void OnCheckPlayerInThis(){
		playerLive = GameObject.FindGameObjectWithTag("player");

	}
}
