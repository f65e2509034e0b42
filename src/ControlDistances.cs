/*
 * Runs the distance meter and the boss cycle for a run. Until OnHasGameOver, Update samples
 * elapsed time every 0.3 s and nudges a progress marker right. Once the marker reaches 0.6, it
 * sends OnSpeedUP at most every 30 s. It grows the distance toward ten times the elapsed time, and
 * every 25 s it spawns a boss if none is alive. OnSetCurrentHPB subtracts damage, clamped at 0.
 * OnGUI shows the distance, redraws the boss bar and destroys the boss at zero HP. The distance is
 * saved to PlayerPrefs once, after game over.
 */
using UnityEngine;

public class ControlDistances : MonoBehaviour {
	public GameObject distanceText;
	public GameObject distanceCurrent;

	public GameObject bossGame;
	public GameObject spawnBoss;
	public GameObject hpBoss;
	public GameObject heathBarController;

	public GameObject BG1;
	public GameObject BG2;

	float startTime;
	float currentTime;
	float lastTime;
	float dstT;
	float delayBoss;
	float maxHP;
	float currentHPB;
	float beforePosHPBoss;
	float scaleHPBoss;

	GameObject currentBoss;

	bool gameOver;
	bool hasSave;
	bool hasOver;
	float lastTimeSpeed;
	int distanceTotal;
	int oldDistanceTotal;
	// Use this for initialization
	void Start () {
	
		startTime = Time.time;
		lastTime = 0;
		maxHP=500;
		scaleHPBoss = 0.33f;
		beforePosHPBoss = 0.5f;
		heathBarController.SetActive(false);

		}

	void OnHasGameOver(){
		gameOver = true;
		BG1.SendMessage("OnSetEndGame");
		BG2.SendMessage("OnSetEndGame");

	}
	// Update is called once per frame
	void Update () {

		if(!gameOver){
			currentTime = Time.time - startTime;
			if(currentTime-lastTime>0.3){
				lastTime = currentTime;


				if(distanceCurrent.transform.position.x<0.6){
					distanceCurrent.transform.Translate(0.00005f, 0, 0);
				}else{

				if(distanceCurrent.transform.position.x<0.666){
					distanceCurrent.transform.Translate(0.00005f, 0, 0);
				}
				if(currentTime-lastTimeSpeed>30){
							lastTimeSpeed = currentTime;
							gameObject.SendMessage("OnSpeedUP");
						}
			}
			}


			// The distance climbs by 0.5 per frame, so the display catches up gradually. For
			// example, at lastTime 3 it steps up toward 30.
			if(dstT<lastTime*10){
				dstT+=0.5f;
			}

			// The 25 s timer resets even when a boss is still alive, so the next spawn check is
			// always 25 s after the last one.
			if(delayBoss+25<lastTime){
				delayBoss = lastTime;	
				if(!currentBoss){

					gameObject.SendMessage("OnSetShake");
					heathBarController.SetActive(true);
					currentBoss = Instantiate(bossGame, spawnBoss.transform.position, bossGame.transform.rotation) as GameObject;
					currentHPB = maxHP;
				}
			}
		}else{
			// hasOver is set in the frame after gameOver; SetDistanceTotal checks it, together
			// with hasSave, so the save happens only once.
			if(!hasOver){
			hasOver=true;
				}


		}
	
	}

	void OnSetCurrentHPB(float t){
		if(currentHPB-t>=0){
			currentHPB-=t;
		}else{
			currentHPB = 0;
		}
	}

	void OnDisplayHPBoss(){
		// At 250 of 500 HP, delta is 0.5, the width is 0.165 and x is 0.5 − 0.5*0.33/2 = 0.4175.
		// The left edge stays at 0.335 while the bar shrinks.
		float delta = currentHPB/maxHP;
		float sub = 1.0f-(delta);

		float currentScaleXHPB = scaleHPBoss*delta;

		hpBoss.guiTexture.transform.localScale = new Vector3(currentScaleXHPB, 0.02f, 1);
		hpBoss.guiTexture.transform.localPosition = new Vector3(beforePosHPBoss-(sub*scaleHPBoss/2), 0.192f, 0);
	}

	void SetDistanceTotal(){
		if(hasOver&&!hasSave){
			hasSave=true;
			PlayerPrefs.SetInt("distance", distanceTotal);
			PlayerPrefs.Save();
			print("yeah");
		}
	}
	void OnGUI(){
		distanceTotal = Mathf.FloorToInt(dstT);
		if(oldDistanceTotal!=distanceTotal){
			oldDistanceTotal = distanceTotal;
			}
		SetDistanceTotal();
		distanceText.guiText.text = distanceTotal.ToString();
		if(currentBoss){
			OnDisplayHPBoss();
			if(currentHPB<=0){
				currentBoss.SendMessage("OnDestroySelf");
				heathBarController.SetActive(false);
			}
		}
	}

	}
