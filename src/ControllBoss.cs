/*
 * Runs a boss enemy that drifts left until x reaches 7 and bobs between y -0.5 and 0.5 in
 * FixedUpdate. While alive, every 5 seconds it may spawn a skillB projectile. Hits from "ranger"
 * or "mele" colliders report damage to GameManagement and spawn explosion effects. Once another
 * object sends OnDestroySelf, the sprite switches to a dying frame and hasDied makes Update spawn
 * explosions every 0.2 s, then destroy the boss after 3 s and report the kill once.
 */
using UnityEngine;

public class ControllBoss : MonoBehaviour {
	public GameObject explosion;
	public GameObject graphics;
	public GameObject skillB;
	public GameObject bloodE;
	bool changePos;
	bool hasDied;
	bool hasAdd;
	int explosionCount;
	float currentTime;
	float lastTime;
	float delayExplosion;
	float delaySkill;

	// Use this for initialization
	void Start () {
		bloodE.SetActive(false);
		// Starting above -0.5 makes the first bob go downward.
		if (this.transform.position.y>-0.5) {
			changePos = true;
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "ranger"){
			GameObject.Find("GameManagement").SendMessage("OnSetCurrentHPB",5f);
			OnGetEffectOther(other.transform.position);
			GameObject.Find("GameManagement").SendMessage("INeedAudioBloodOfBoss");
			bloodE.SetActive(true);
			// Only the ranger projectile is told to remove itself; a mele hit leaves the other
			// collider alone.
			other.SendMessage("OnDestroySelf");
		}else if(other.tag == "mele"){
			GameObject.Find("GameManagement").SendMessage("OnSetCurrentHPB",10f);
			GameObject.Find("GameManagement").SendMessage("INeedAudioBloodOfBoss");
			bloodE.SetActive(true);
			// A mele hit costs 10 against the ranger's 5, and its two explosions land at random
			// points on the boss rather than at the hitter.
			for(int i=0; i<2;i++){
				OnGetEffectRandom();
			}
			
		}
	}
	
	void OnGetEffectOther(Vector3 v){
		Instantiate(explosion,v, explosion.transform.rotation);
	}
	
	void OnGetEffectRandom(){
			float fX = this.transform.position.x+Random.Range(-0.5f,0.5f);
			float fY = this.transform.position.y+Random.Range(-1f,1.1f);
			Instantiate(explosion,new Vector3(fX,fY,this.transform.position.z), explosion.transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
		currentTime = Time.time;
		if(hasDied){
			// Zero means "not started", so the first dying frame stamps both timers.
			if(lastTime==0){
				lastTime = Time.time;
			}
			if(delayExplosion==0f){
				delayExplosion = Time.time;
			}
			if(currentTime-delayExplosion > 0.2){
				delayExplosion = currentTime;
				explosionCount += 1;
				// Every third 0.2 s tick, about every 0.6 s, re-shows the blood effect and plays
				// the damage sound.
				if(explosionCount>=3){
					bloodE.SetActive(true);
					explosionCount = 0;
					GameObject.Find("GameManagement").SendMessage("INeedAudioGetDmgOfBoss");
				}
				OnGetEffectRandom();
			}
			// Destroy takes effect at the end of the frame, so the message below still goes out;
			// hasAdd limits the kill report to one.
			if(currentTime-lastTime>3f){
				lastTime = currentTime;
				Destroy(this.gameObject);
				if(!hasAdd){
					hasAdd = true;
					GameObject.Find("GameManagement").SendMessage("OnWhenKillBoss");
				}
			}
		}else{
			if(delaySkill==0f){
				delaySkill = Time.time;
			}
			if(currentTime-delaySkill>5f){
				delaySkill = currentTime;
				// Random.Range with ints returns 0 to 4, so the skill fires on 3 or 4: 2 chances
				// in 5 per check.
				if(Random.Range(0,5)>2){
					OnCallSkillNow();
				}
			}
		}
	}
	
	
	void OnCallSkillNow(){
		GameObject.Find("GameManagement").SendMessage("INeedAudioSkillOfBoss");
		float fX = this.transform.position.x;
		// The projectile height is picked from 1.25 below to 0.5 above the boss.
		float fY = Random.Range(this.transform.position.y-1.25f, this.transform.position.y+0.5f);
		float fZ = this.transform.position.z;
		Instantiate(skillB, new Vector3(fX,fY,fZ), skillB.transform.rotation);
	}
	void OnDestroySelf(){
		if(!hasDied){
			GameObject.Find("GameManagement").SendMessage("INeedAudioBossDead");
			graphics.transform.SendMessage("OnSetColNumber",2);
			graphics.transform.SendMessage("OnSetTotalCell",1);
			hasDied = true;
		}
	}
	
	void FixedUpdate(){
		// For example, from x = 10 it takes 60 steps of 0.05 to reach 7.
		if(this.transform.position.x > 7f){
			this.transform.Translate(-0.05f,0,0);
		}
		if(!changePos){
			if(this.transform.position.y < 0.5){
				this.transform.Translate(0,0.025f,0);
			}else{
				changePos = true;
			}
		}else{
			if(this.transform.position.y > -0.5){
				this.transform.Translate(0,-0.025f,0);
			}else{
				changePos = false;
			}
		}
	}
}
