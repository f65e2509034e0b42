/*
 * Runs one play session: it spawns enemies every 0.6 s and item sets every 10 s, pushes the scroll
 * speed into every object tagged road or item, and tracks health, lives, ranged ammo and two power
 * meters drawn as GUI bars. Other objects reach it by SendMessage, and it answers the player,
 * controllers and sound objects the same way. It re-finds the player by tag because players are
 * destroyed and respawned. Filling a meter past 30 points grants a wave or dragon charge, spent
 * through OnCallSpecialSkill. A death with no lives left sets checkEndGame, which switches Update
 * from spawning to the game-over sequence.
 */
using UnityEngine;
using System;

public class ManagerGameControll : MonoBehaviour
{
	/// <summary>
	/// True while a rotate skill object is alive; Update waits for this to be cleared before
	/// restoring the player.
	/// </summary>
	private bool hasRotateSkill;
	/// <summary>
	/// True while the cast input is held, set through OnSetCastDown.
	/// </summary>
	private bool hasCast;
	/// <summary>
	/// Marks that the 0.8 s cast stage has already fired for the current hold.
	/// </summary>
	private bool hasCheckCast;
	/// <summary>
	/// Marks that the 2.2 s cast stage has already fired for the current hold.
	/// </summary>
	private bool hasCheckCast2;
	/// <summary>
	/// False while the player is hidden for the rotate skill; it blocks cast effects, special
	/// skills and ammo use.
	/// </summary>
	private bool hasController;
	public int lifePlayer;
	public int darkRanger;
	public int currentDragon;
	public int currentWave;
	public GameObject mainPlayer;
	public GameObject JumpController;
	public GameObject MeleController;
	public GameObject RoadLand;
	public GameObject hpBar;
	public GameObject reborn;
	public GameObject ranger;
	public GameObject rotateS;
	public GameObject dragonCtrl;
	public GameObject waveCtrl;
	public GameObject[] miniEnemy;
	public GameObject[] items;
	public GameObject[] skillers;
	public GameObject[] quantitySSkill;
	public GameObject[] PowerPoint;
	public GameObject[] groupItems;
	public float speedRoad;
	public Transform spawnPointPlayer;
	public Transform spawnPointRoad;
	public Transform spawnPointEnemy;
	public Transform spawnPointItems;
	public GameObject[] RoadLands;
	public GameObject[] miniItems;
	/// <summary>
	/// Last lives and ammo values written to the screen, so OnGUI only rewrites the text when they
	/// change.
	/// </summary>
	private int currentReborn;
	private int currentRanger;
	private float hp;
	private float maxHP;
	private float beforePosBar;
	private float scaleBar;
	private float currentHP;
	private float currentTime;
	private float lastTime;
	private float lastTime2;
	/// <summary>
	/// Time the rotate skill started, or 0 when none is running; 0 is the idle marker throughout.
	/// </summary>
	private float durationSkill;
	private float lastTime3;
	public GameObject gameOverBG;
	public GameObject currentPlayer;
	/// <summary>
	/// Time the game-over background finished sliding in, or 0 before that.
	/// </summary>
	private float lastNextScene;
	public GameObject[] audioSG;
	/// <summary>
	/// Alternates so the cast sound plays once at each of the two cast stages.
	/// </summary>
	private bool hasAudioCast;
	private float currentRedPoint;
	private float currentBluePoint;
	/// <summary>
	/// Points needed to fill either power meter.
	/// </summary>
	private float maxPointS;
	private float beforePosBlueBar;
	private float beforePosRedBar;
	private float scaleBlueBar;
	private float scaleRedBar;
	/// <summary>
	/// True after a special skill is spawned; cleared once tempSkill, the spawned object, no longer
	/// exists, so only one special skill runs at a time.
	/// </summary>
	private bool hasCallBlue;
	private GameObject tempSkill;
	/// <summary>
	/// Once true, Update stops spawning and runs the game-over sequence; nothing here sets it back.
	/// </summary>
	private bool checkEndGame;

	// Use this for initialization
	void Start ()
	{
		hasController = true;
		// Roads and items already in the scene get the inspector speed before anything else runs.
		OnSetSpeedAllRoads ();
		OnSetSpeedAllItems ();
		maxHP = 500;
		// Anchor positions and full widths for the health bar and the two power bars, used by the
		// display methods.
		beforePosBar = 0.1165f;
		scaleBar = 0.112f;
		lastTime = Time.time;
		maxPointS = 30;
		beforePosBlueBar = 0.298f;
		beforePosRedBar = 0.298f;
		scaleBlueBar = 0.108f;
		scaleRedBar = 0.108f;
		currentPlayer = GameObject.FindGameObjectWithTag ("player");

		// Charge counts come from the inspector, and a button whose count is 0 is hidden right
		// away.
		quantitySSkill [0].guiText.text = currentWave + "";
		quantitySSkill [1].guiText.text = currentDragon + "";
		OnCheckQuantitySSkill ();
		
		OnDisplayPowerRed ();
		OnDisplayPowerBlue ();
		AdsControler.RequesInterstitial_Android ();
	}
	
	/// <summary>
	/// Check way of special skills
	/// </summary>
	private void OnCheckQuantitySSkill ()
	{
		// Hides a skill button once its charge count is 0; a button comes back when its meter
		// fills.
		if (currentWave == 0) {
			waveCtrl.SetActive (false);
		}
		if (currentDragon == 0) {
			dragonCtrl.SetActive (false);
		}
	}

	private void OnActiveSpecialBlueSkill ()
	{
		if (!waveCtrl.activeSelf) {
			waveCtrl.SetActive (true);
		}
	}

	private void OnActiveSpecialRedSkill ()
	{
		if (!dragonCtrl.activeSelf) {
			dragonCtrl.SetActive (true);
		}
	}

	#region Set Player 's action
	/// <summary>
	/// With false, marks the rotate skill active, makes the Graphic child transparent, and turns
	/// gravity and input off. With true, makes the player visible at (-5.4, 1.5), sends
	/// OnFirePowerDark, and turns gravity and input back on.
	/// </summary>
	private void OnSetActionPlayer (bool hasPlay)
	{
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		if (currentPlayer) {
			if (!hasPlay) {
				OnHasRotateSkill (true);
				currentPlayer.transform.FindChild ("Graphic").renderer.material.color = new Color (1f, 1f, 1f, 0f);
				currentPlayer.SendMessage ("OnSetGravityPlayer", false);
				hasController = false;
				currentPlayer.gameObject.SendMessage ("OnSetActiveController", hasController);
			} else {
				currentPlayer.transform.FindChild ("Graphic").renderer.material.color = new Color (1f, 1f, 1f, 1f);
				currentPlayer.transform.position = new Vector3 (-5.4f, 1.5f, 0f);
				currentPlayer.SendMessage ("OnFirePowerDark", true);				
				currentPlayer.SendMessage ("OnSetGravityPlayer", true);
				hasController = true;
				currentPlayer.gameObject.SendMessage ("OnSetActiveController", hasController);
			}
		}
	}

	//rotationSKill get message
	public void OnHasRotateSkill (bool has)
	{
		hasRotateSkill = has;
	}

	public void OnCallSkillRotatePlayer ()
	{
		// Only the first call stamps the start time, so a repeat call while the skill runs does
		// not move the 2 s minimum.
		if (durationSkill == 0f) {
			durationSkill = Time.time;
		}
		OnSetActionPlayer (false);
		Instantiate (rotateS, currentPlayer.transform.position, rotateS.transform.rotation);
	}
	#endregion
	#region Set and Display HP + Reborn + Ranger
	public void OnSetHP (float h)
	{
		hp = h;
	}

	private void OnAddLifeToPlayer ()
	{
		// Lives have no upper limit; sound slot 10 plays for each one gained.
		lifePlayer++;
		audioSG [10].SendMessage ("OnSetHasPlay");
	}

	/// <summary>
	/// Display of hp, reborn, ranger
	/// </summary>
	void OnGUI ()
	{
		// Each value is redrawn only when it differs from the last drawn copy.
		if (currentHP != hp) {
			currentHP = hp;
			OnDisplayHP ();
		}

		if (currentReborn != lifePlayer) {
			currentReborn = lifePlayer;
			reborn.guiText.text = currentReborn + "";
		}

		if (currentRanger != darkRanger) {
			currentRanger = darkRanger;
			ranger.guiText.text = currentRanger + "";
		}
	}

	//add HP to player
	public void OnAddHeathFI (int hpa)
	{
		// Caps health at maxHP: with hp 480 and hpa 50, the 20 of room is not above 50, so hp
		// becomes 500.
		if (maxHP - hp > hpa) {
			hp += hpa;
		} else {
			hp = maxHP;
		}
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		currentPlayer.GetComponent<ControlPlayer> ().hp = hp;
		OnDisplayHP ();
	}

	private void OnDisplayHP ()
	{
		// The bar keeps its left edge fixed. Example: hp 250 of 500 gives fraction 0.5, width
		// 0.056 and x = 0.1165 - 0.5 * 0.112 / 2 + 0.007 = 0.0955.
		float currentHPPlayer = hp / maxHP;
		float percentHPPlayer = 1f - currentHPPlayer;
		float p = scaleBar * currentHPPlayer;
		hpBar.guiTexture.transform.localScale = new Vector3 ((p), 0.029f, 1);
		hpBar.guiTexture.transform.localPosition = new Vector3 ((beforePosBar - (percentHPPlayer * scaleBar / 2f) + 0.007f), 0.92f, 0f);
	}
	#endregion
	void Update ()
	{
		currentTime = Time.time;
		if (!checkEndGame) {
			// Spawning runs only until game over, and the 0.6 s enemy timer and the 10 s item
			// timer are independent.
			if ((currentTime - lastTime) >= 0.6) {
				lastTime = currentTime;
				OnCallEnemies ();
			}
			if ((currentTime - lastTime2) >= 10f) {
				lastTime2 = currentTime;
				OnCallNewItems ();
				// Speed is pushed after spawning so the new items move with the rest.
				OnSetSpeedAllItems ();
			}
		} else {
			OnSetPauseAllItems ();
			// Slides the background right by 0.02 per frame until its x reaches 0, then waits 5 s
			// before loading the InTotal scene.
			if (gameOverBG.transform.position.x < 0f) {
				gameOverBG.transform.Translate (0.02f, 0f, 0f);
			} else {
				if (lastNextScene == 0f) {
					lastNextScene = Time.time;
				}
				if (currentTime - lastNextScene > 5f) {
					lastNextScene = currentTime;
					Application.LoadLevel ("InTotal");
				}
			}
		}
		
		// While the rotate skill runs, the hidden player is held at a fixed point each frame.
		// After at least 2 s the player is restored, but only once OnHasRotateSkill(false) has
		// arrived.
		if (durationSkill != 0f) {
			if (currentPlayer.transform.position.y != 1.5) {
				currentPlayer.transform.position = new Vector3 (-5.4f, 1f, -3f);
			}
			if (currentTime - durationSkill > 2f && !hasRotateSkill) {
				durationSkill = 0f;
				OnSetActionPlayer (true);
			}
		}
		
		//Ultil for effect of player when player cast
		if (hasController) {
			// The first held frame stamps the start and clears the stage and sound flags. Stage 1 fires 0.8
			// s later and stage 2 at 2.2 s, each once per hold and each with sound slot 4.
			// Releasing resets the stamp to 0.
			if (hasCast) {
				if (lastTime3 == 0f) {
					hasCheckCast = false;
					hasCheckCast2 = false;
					hasAudioCast = false;
					lastTime3 = Time.time;
				} else {
					if (!hasCheckCast) {
						if (currentTime - lastTime3 > 0.8) {
							OnActiveEffectCast (1);
							hasCheckCast = true;
							if (!hasAudioCast) {
								hasAudioCast = true;
								audioSG [4].SendMessage ("OnSetHasPlay");
							}
						}
					}
					if (!hasCheckCast2) {
						if (currentTime - lastTime3 > 2.2) {
							OnActiveEffectCast (2);
							hasCheckCast2 = true;
							if (hasAudioCast) {
								hasAudioCast = false;
								audioSG [4].SendMessage ("OnSetHasPlay");
							}
						}
					}
				}
			} else {
				lastTime3 = 0f;
			}
		}
	}

	#region Set and display scrool of Need Power (SS)
	//display Blue Skill
	private void OnDisplayPowerBlue ()
	{
		// Example: at 31 blue points, 31/30 exceeds 1, so the bar draws full, points reset to 0
		// and a wave charge is added; exactly 30 shows a full bar without a charge.
		float percentPointSBlue = currentBluePoint / maxPointS;
		
		if (percentPointSBlue > 1) {
			percentPointSBlue = 1;
			currentBluePoint = 0;
			AddCurrentWave ();
		}
		
		// Width is the filled share of the full width, and the centre moves left by half the empty
		// share, so the left edge stays put.
		float percentPointSBlueBefore = 1f - percentPointSBlue;
		float p = scaleBlueBar * percentPointSBlue;
		
		PowerPoint [0].guiTexture.transform.localScale = new Vector3 ((p), 0.023f, 1);
		PowerPoint [0].guiTexture.transform.localPosition = new Vector3 ((beforePosBlueBar - (percentPointSBlueBefore * scaleBlueBar / 2f)), 0.93f, 0f);
	}

	//	display Red Skill
	private void OnDisplayPowerRed ()
	{
		// Same rules as the blue meter, but for dragon charges and the second bar, drawn 0.037
		// higher.
		float percentPointSRed = currentRedPoint / maxPointS;
		if (percentPointSRed > 1f) {
			percentPointSRed =  1f;
			currentRedPoint = 0;
			AddCurrentDragon ();
		}
		
		float percentPointSRedBefore = 1f - percentPointSRed;
		float p = scaleRedBar * percentPointSRed;
		
		PowerPoint [1].guiTexture.transform.localScale = new Vector3 ((p), 0.023f, 1);
		PowerPoint [1].guiTexture.transform.localPosition = new Vector3 ((beforePosRedBar - (percentPointSRedBefore * scaleRedBar / 2f)), 0.967f, 0f);
	}
	
	/// <summary>
	/// Get items to + point S S Skill
	/// </summary>
	/// <param name="color">Set red + 1 or blue + 1</param>
	public void OnSetItemPoint (string color)
	{
		// Any string other than red or blue is ignored.
		if (color == "red") {
			currentRedPoint++;
			audioSG [8].SendMessage ("OnSetClip", 1);
			audioSG [8].SendMessage ("OnSetHasPlay");
			OnDisplayPowerRed ();
		} else if (color == "blue") {
			currentBluePoint++;
			audioSG [8].SendMessage ("OnSetClip", 2);
			audioSG [8].SendMessage ("OnSetHasPlay");
			OnDisplayPowerBlue ();
		}
	}
	
	/// <summary>
	/// - If get item enough for special skill
	/// - Add quantity of skill
	/// - Display the skill is ready
	/// </summary>
	private void AddCurrentWave ()
	{
		// Also re-shows the wave button if its count was 0.
		currentWave++;
		OnActiveSpecialBlueSkill ();
		quantitySSkill [0].guiText.text = currentWave + "";
	}

	private void AddCurrentDragon ()
	{
		currentDragon++;
		OnActiveSpecialRedSkill ();
		quantitySSkill [1].guiText.text = currentDragon + "";
	}
	#endregion
	#region call audios
	//in game audios
	//call audio when ufo eaten
	private void INeedAudioFoodItem ()
	{
		// Each audio helper plays one fixed audioSG slot; the ones with a check skip a slot that
		// is missing or destroyed.
		if (audioSG [9]) {
			audioSG [9].SendMessage ("OnSetHasPlay");
		}
	}

	//call audio when player attr boss
	private void INeedAudioBloodOfBoss ()
	{
		if (audioSG [13]) {
			audioSG [13].SendMessage ("OnSetHasPlay");
		}
	}

	//call audio when player killed special skill
	private void INeedAudioSk ()
	{
		if (audioSG [11]) {
			audioSG [11].SendMessage ("OnSetHasPlay");
		}
	}

	//call audio when player hurt damage
	private void CallAudioHurt ()
	{
		if (audioSG [3]) {
			audioSG [3].SendMessage ("OnSetHasPlay");
		}
	}

	//call audio when attr boss
	private void INeedAudioGetDmgOfBoss ()
	{
		audioSG [12].SendMessage ("OnSetHasPlay");
	}

	//call audio when kill boss
	private void INeedAudioBossDead ()
	{
		audioSG [6].SendMessage ("OnSetClip", 3);
		audioSG [6].SendMessage ("OnSetHasPlay");
	}
	#endregion

	/// <summary>
	/// Press Special Skill or Special Skill R
	/// </summary>
	public void OnCallSpecialSkill (int spc)
	{
		// Unity treats a destroyed GameObject as false, so hasCallBlue clears as soon as the
		// previously spawned skill object is gone.
		if (!tempSkill) {
			hasCallBlue = false;
		}
		if (hasController) {
			if (spc == 1) {
				// Spends one wave charge and updates its counter, hiding the button at zero. It
				// then plays clip 1 on slot 2 and spawns skillers[0] at the player.
				if (!hasCallBlue && currentWave > 0) {
					hasCallBlue = true;
					currentWave--;
					quantitySSkill [0].guiText.text = currentWave + "";
					if (currentWave == 0) {
						OnCheckQuantitySSkill ();
					}
					audioSG [2].SendMessage ("OnSetClip", 1);
					audioSG [2].SendMessage ("OnSetHasPlay");
					OnCallWaveSkill ();
				}
			} else if (spc == 2) {
				// Same steps for the dragon charge, with clip 2 and skillers[1].
				if (!hasCallBlue && currentDragon > 0) {
					hasCallBlue = true;
					currentDragon--;
					quantitySSkill [1].guiText.text = currentDragon + "";
					if (currentDragon == 0) {
						OnCheckQuantitySSkill ();
					}
					audioSG [2].SendMessage ("OnSetClip", 2);
					audioSG [2].SendMessage ("OnSetHasPlay");
					OnCallDragonSkill ();
				}
			}
		}
	}

	private void OnCallDragonSkill ()
	{
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		tempSkill = (GameObject)Instantiate (skillers [1], currentPlayer.transform.position, skillers [1].transform.rotation);
	}

	private void OnCallWaveSkill ()
	{
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		tempSkill = (GameObject)Instantiate (skillers [0], currentPlayer.transform.position, skillers [0].transform.rotation);
	}

	//Effect when player cast
	private void OnActiveEffectCast (int t)
	{
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		if (currentPlayer) {
			currentPlayer.SendMessage ("OnSetActiveEffectCast", t);
		}
	}
	
	private void OnInactiveEffectCast ()
	{
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		if (currentPlayer) {
			currentPlayer.SendMessage ("OnSetInactiveEffectCast");
		}
	}
	
	//call audio in game
	private void INeedAudioCallEnemy (int index)
	{
		if (audioSG [5]) {
			// Enemy index maps to clip index + 1.
			audioSG [5].SendMessage ("OnSetClip", index + 1);
			audioSG [5].SendMessage ("OnSetHasPlay");
		}
	}

	private void INeedAudioCreepDie (string type)
	{
		// Air and land deaths both play clip 1 on slot 6; any other value plays nothing.
		if (type == "air") {
			if (audioSG [6]) {
				audioSG [6].SendMessage ("OnSetClip", 1);
				audioSG [6].SendMessage ("OnSetHasPlay");
			}
		} else if (type == "land") {
			if (audioSG [6]) {
				audioSG [6].SendMessage ("OnSetClip", 1);
				audioSG [6].SendMessage ("OnSetHasPlay");
			}
		}
	}


	
	private void INeedAudioSkillOfBoss ()
	{
		if (audioSG [7]) {
			audioSG [7].SendMessage ("OnSetHasPlay");
		}
	}
	
	/// <summary>
	/// Randoming enemy with random position x + y
	/// </summary>
	private void OnCallEnemies ()
	{

		int chose;
		// Random.Range(0, 11) gives 0 to 10, so about 1 spawn in 11 picks enemy 2 with no call
		// sound. Otherwise the integer Range excludes its upper bound, so the index runs from 0 to
		// Length - 2 and its call sound plays.
		if (UnityEngine.Random.Range (0, 11) > 9) {
			chose = 2;
		} else {
			chose = UnityEngine.Random.Range (0, miniEnemy.Length - 1);
			INeedAudioCallEnemy (chose);
		}

		float positionX = spawnPointEnemy.position.x;
		float positionY = spawnPointEnemy.position.y;
		// Enemy 0 keeps the spawn point height; the others get a random height from -2 to 1.
		if (chose > 0) {
			positionY = UnityEngine.Random.Range (-2f, 1f);
		}
		Instantiate (miniEnemy [chose], new Vector3 (positionX, positionY, 0), miniEnemy [chose].transform.rotation);
	}

	/// <summary>
	/// - Reset audio when pause or un pause Android
	/// - Send audio to player
	/// </summary>
	public void OnResetAudio ()
	{
		if (audioSG [0]) {
			currentPlayer = GameObject.FindGameObjectWithTag ("player");
			if (currentPlayer) {
				currentPlayer.SendMessage ("SetAudioGIfYouNeed", audioSG [0]);
			}
		}
	}

	public void INeedAudio (int t)
	{
		if (audioSG [t]) {
			// The cached player may have been destroyed by a death, so it is looked up again.
			if (!currentPlayer) {
				currentPlayer = GameObject.FindGameObjectWithTag ("player");
			}
			currentPlayer.SendMessage ("SetAudioGIfYouNeed", audioSG [t]);
		}
	}
	
	/// <summary>
	/// Spawn new player
	/// </summary>
	private void OnSpawnNewPlayer ()
	{
		// Each death arrives here through OnGetDestroyMe and costs one life while any remain.
		if (lifePlayer > 0) {
			lifePlayer--;
			// The new player is created first, so the joystick and melee controllers, the weapon
			// state and the audio source are rebound to it.
			Instantiate (mainPlayer, spawnPointPlayer.position, mainPlayer.transform.rotation);
			OnSetControllerJoys ();
			CheckControllerOfWeapon ();
			currentPlayer = GameObject.FindGameObjectWithTag ("player");
			if (audioSG [0]) {
				currentPlayer.SendMessage ("SetAudioGIfYouNeed", audioSG [0]);
			}
		} else {
			print ("Game Over");
			// OnHasGameOver goes to every component on this object. Roads and items are then set
			// to speed 0 and paused, and checkEndGame switches Update to the end sequence.
			audioSG [14].SendMessage ("OnSetHasPlay");
			gameObject.SendMessage ("OnHasGameOver");
			speedRoad = 0f;
			OnSetSpeedAllRoads ();
			OnSetSpeedAllItems ();
			OnSetPauseAllItems ();
			checkEndGame = true;
		}
	}
	
	/// <summary>
	/// - Reset controller to new player
	/// </summary>
	private void OnSetControllerJoys ()
	{
		if (JumpController) {
			JumpController.SendMessage ("OnSetPlayer");
		}
		if (MeleController) {
			MeleController.SendMessage ("OnSetPlayer");
		}
	}

	//Set Ranger weapon of player
	private void CheckControllerOfWeapon ()
	{
		// The ranged attack is enabled on the melee controller only while ammo remains.
		if (darkRanger > 0) {
			MeleController.SendMessage ("SetOnHasRanger", true);
		} else {
			MeleController.SendMessage ("SetOnHasRanger", false);
		}
	}

	//ultil for check player cast. 
	public void OnSetCastDown (bool hasCast)
	{
		this.hasCast = hasCast;
		if (!hasCast) {
			OnInactiveEffectCast ();
		}
	}
	
	/// <summary>
	/// - Count q' ranger of player left
	/// </summary>
	public void OnSetRangerWeaponAfterFire ()
	{
		// Ignored while input is off, and never takes ammo below 0.
		if (hasController) {
			if (darkRanger > 0) {
				darkRanger--;
				CheckControllerOfWeapon ();
			}
		}
	}
	
	/// <summary>
	/// Get RangerWeapon
	/// </summary>
	public void OnGetRangerWeapon (int weaponR)
	{
		darkRanger += weaponR;
		CheckControllerOfWeapon ();
	}

	/// <summary>
	/// Get Where destroy me
	/// Spawn for new player
	/// </summary>
	public void OnGetDestroyMe ()
	{
		OnSpawnNewPlayer ();
	}

	#region Speed Control + call New Items + New Road
	/// <summary>
	/// Set speed roads when road change speed
	/// </summary>
	private void OnSetSpeedAllRoads ()
	{
		// Searches by tag on every call, so roads spawned since the last call are included.
		RoadLands = GameObject.FindGameObjectsWithTag ("road");
		foreach (GameObject o in RoadLands) {
			o.SendMessage ("OnSetSpeedRoad", speedRoad);
		}
	}

	//Update Speed
	private void OnSpeedUP ()
	{
		// Example: -0.12 becomes -0.12 + (-0.12 + -0.008) = -0.248.
		speedRoad = speedRoad + (speedRoad + (speedRoad / 15));	
	}

	/// <summary>
	/// Set speeds when items change speed
	/// </summary>
	private void OnSetSpeedAllItems ()
	{
		miniItems = GameObject.FindGameObjectsWithTag ("item");
		foreach (GameObject o in miniItems) {
			o.SendMessage ("OnSetSpeedRoad", speedRoad);
		}
	}

	//fix all item
	private void OnSetPauseAllItems ()
	{
		miniItems = GameObject.FindGameObjectsWithTag ("item");
		foreach (GameObject o in miniItems) {
			o.SendMessage ("OnSetPause", true);
		}
	}

	/// <summary>
	/// Randomly call new item every 10 sec
	/// </summary>
	private void OnCallNewItems ()
	{
		float px = spawnPointItems.transform.position.x;
		float py = spawnPointItems.transform.position.y;
		// Items sit at a random height up to 1.5 below the spawn point; the second item of a pair
		// sits 5 units further right at the same height.
		float pz = UnityEngine.Random.Range (py - 1.5f, py);
		float px2 = px + 5f;
		Vector3 trn = new Vector3 (px, pz, spawnPointItems.transform.position.z);
		Vector3 trn2 = new Vector3 (px2, pz, spawnPointItems.transform.position.z);
		// Values 8 and 9 of 0..9 (20 percent) spawn items[1] alone. Otherwise items[0] (60
		// percent) or items[2] is spawned, and at trn2 either items[3] (20 percent) or a random
		// entry of groupItems.
		if (UnityEngine.Random.Range (0, 10) > 7) {
			Instantiate (items [1], trn, items [1].transform.rotation);
		} else {
			if (UnityEngine.Random.Range (0, 10) >= 4) {
				Instantiate (items [0], trn, items [0].transform.rotation);
			} else {
				Instantiate (items [2], trn, items [0].transform.rotation);
			}
			if (UnityEngine.Random.Range (0, 10) > 7) {
				Instantiate (items [3], trn2, items [0].transform.rotation);
			} else {
				int g = UnityEngine.Random.Range (0, groupItems.Length);
				Instantiate (groupItems [g], trn2, items [0].transform.rotation);
			}
		}
	}

	/// <summary>
	/// Randomly call new road 
	/// </summary>
	public void OnCallNewRoad ()
	{		
		// Zero speed means the game is over, so no more roads are made. New roads get a random
		// offset of up to 0.75 vertically and 0.25 horizontally, then all roads receive the
		// current speed.
		if (speedRoad != 0f) {		
			float py = UnityEngine.Random.Range (spawnPointRoad.position.y - 0.75f, spawnPointRoad.position.y + 0.75f);
			float px = UnityEngine.Random.Range (spawnPointRoad.position.x - 0.25f, spawnPointRoad.position.x + 0.25f);
			Instantiate (RoadLand, new Vector3 (px, py, 0), RoadLand.transform.rotation);
			OnSetSpeedAllRoads ();
		}
	}
	#endregion
}
