/*
 * Runs the player's melee weapon, charge-cast effects and projectile spawning, and reports HP to
 * GameManagement. Messages turn control on or off, start and end casts, and deal damage. Ending a
 * cast fires a shot chosen by the cast level. Each projectile spawns at a gunner point, is pushed
 * along that point's right axis, and is destroyed after a few seconds.
 */
using UnityEngine;

public class ControlPlayer : MonoBehaviour {
	public GameObject meleWeapon;
	public GameObject rangerWeapon;
	public GameObject powerDark;
	public GameObject powerSword;
	public GameObject[] gunner;
	public GameObject[] skillCasts;
	public float speedDark;
	public float hp = 500.0f;
	private bool onPos;
	private bool hasController;
	public GameObject audioG;
	private int castLevel;
	
	/// <summary>
	/// Both cast effects start hidden and HP is reported at once. If no audio object is assigned,
	/// GameManagement is asked for one.
	/// </summary>
	void Start()
	{
		hasController = true;
		meleWeapon.SetActive(false);
		skillCasts[0].SetActive(false);
		skillCasts[1].SetActive(false);
		OnSetupHP();
		if(audioG == null)
		{
			GameObject.Find("GameManagement").SendMessage("INeedAudio", 1);
		}
	}
	
	public void OnSetActiveController(bool c)
	{
		hasController = c;
		transform.FindChild("Graphic").SendMessage("OnSetController", c);
	}

	public void OnFirePowerSword()
	{
		if(hasController == true)
		{
			if(powerSword)
			{
				GameObject newSword = (GameObject) Instantiate(powerSword, gunner[1].transform.position, powerSword.transform.rotation);
				// The force is speedDark plus 150, for example 650 when speedDark is 500.
				newSword.rigidbody.AddForce(gunner[1].transform.right*(speedDark+150.0f));
				Destroy(newSword.gameObject, 3.0f);
			}
		}
	}
	
	public void OnFirePowerDark(bool fireThree)
	{
		if(powerDark)
		{
			// The three-shot volley ignores hasController and uses plain speedDark; the single
			// shot needs control and adds 125.
			if(fireThree)
			{
				GameObject dark1 = (GameObject) Instantiate(powerDark, gunner[0].transform.position, powerDark.transform.rotation);
				GameObject dark2 = (GameObject) Instantiate(powerDark, gunner[1].transform.position, powerDark.transform.rotation);
				GameObject dark3 = (GameObject) Instantiate(powerDark, gunner[2].transform.position, powerDark.transform.rotation);
				dark1.rigidbody.AddForce(gunner[0].transform.right*(speedDark));
				dark2.rigidbody.AddForce(gunner[1].transform.right*(speedDark));
				dark3.rigidbody.AddForce(gunner[2].transform.right*(speedDark));
				Destroy(dark1.gameObject, 3.0f);
				Destroy(dark2.gameObject, 3.0f);
				Destroy(dark3.gameObject, 3.0f);
			}
			else 
				if(hasController==true)
				{
					GameObject sword = (GameObject) Instantiate(powerDark, gunner[1].transform.position, powerDark.transform.rotation);
					sword.rigidbody.AddForce(gunner[1].transform.right*(speedDark+125.0f));
					Destroy(sword.gameObject, 3.0f);
				}
		}
	}
	
	private void OnSetupHP()
	{
		GameObject.Find("GameManagement").SendMessage("OnSetHP", hp);
	}
	
	// Update is called once per frame
	void Update () {
		if(hasController==false)
		{
			if(meleWeapon.activeSelf)
			{
				meleWeapon.SetActive(false);
			}
		}
		// Holding P sets gravity to 0 and forces the position to (-5.4, 1.5, -1) each frame;
		// releasing P restores gravity 25.
		if(Input.GetKeyDown("p"))
		{
			gameObject.SendMessage("OnSetGravityCurrent", 0.0f);
			onPos = true;
		}
		if(Input.GetKeyUp("p"))
		{
			gameObject.SendMessage("OnSetGravityCurrent", 25.0f);
			onPos = false;
		}
		if(onPos == true)
		{
			if(transform.position.y != 1.5)
			{
				transform.position = new Vector3(-5.4f, 1.5f, -1);
			}
		}
	}

	public void OnSetGravityPlayer(bool gvt)
	{
		if(gvt==true)
		{
			gameObject.SendMessage("OnSetGravityCurrent", 25.0f);
		}
		else
		{
			gameObject.SendMessage("OnSetGravityCurrent", 0.0f);
		}
	}
	
	public void OnGetEnemy()
	{
		// Each hit takes 100 HP, with 0 as the floor. With the default 500, the fifth hit reaches
		// 0, and the player is destroyed after GameManagement gets the new HP.
		hp -= 100.0f;
		if(hp < 0)
		{
			hp = 0;
		}
		GameObject.Find("GameManagement").SendMessage("OnHurtPlayer");
		OnSetupHP();
		if(hp == 0)
		{
			OnDestroySelf();
		}
	}
	
	public void SetAudioGIfYouNeed(GameObject g)
	{
		audioG = g;
	}
	
	void CallMeleAudio()
	{
		if(audioG == null)
		{
			GameObject.Find("GameManagement").SendMessage("INeedAudio", 1);
		}
		audioG.SendMessage("OnSetClip", 1);
		audioG.SendMessage("OnSetHasPlay");
	}
	
	void CallRangerAudio()
	{
		if(audioG == null)
		{
			GameObject.Find("GameManagement").SendMessage("INeedAudio", 1);
		}
		audioG.SendMessage("OnSetClip", 2);
		audioG.SendMessage("OnSetHasPlay");
	}
	
	void OnSetActiveMele(bool atv)
	{
		if(hasController==true)
		{
			meleWeapon.SetActive(atv);
		}
		else
		{
			meleWeapon.SetActive(false);
		}
	}
	
	public void OnSetActiveEffectCast(int c)
	{
		// Level 1 shows the first effect; any other value hides it and shows the second. The level
		// is kept for OnSetInactiveEffectCast.
		if(c==1)
		{
			castLevel = c;
			skillCasts[0].SetActive(true);
		}
		else
		{
			castLevel = c;
			skillCasts[0].SetActive(false);
			skillCasts[1].SetActive(true);
		}
	}
	
	public void OnSetInactiveEffectCast()
	{
		// Level 1 fires one dark shot and level 2 a power sword; other levels fire nothing. All
		// effects are then hidden and castLevel returns to 0.
		if(castLevel == 1)
		{
			OnFirePowerDark(false);
		}
		else if(castLevel == 2)
		{
			OnFirePowerSword();
		}
		else
		{
			castLevel = 0;
		}
		
		foreach(GameObject g in skillCasts)
		{
			if(g.activeSelf==true)
			{
				g.SetActive(false);
			}
		}
		castLevel = 0;
	}
	
	public void OnCallRangerWeapon()
	{
		if(hasController==true)
		{
			if(rangerWeapon)
			{
				GameObject rwea = (GameObject) Instantiate(rangerWeapon, transform.position, rangerWeapon.transform.rotation);
				Destroy(rwea.gameObject, 5.0f);
			}
		}		
	}
	
	private void OnDestroySelf()
	{
		// Destroy takes effect at the end of the frame, so the notification below still runs.
		Destroy(gameObject);
		GameObject.Find("GameManagement").SendMessage("OnGetDestroyMe");
	}
}
