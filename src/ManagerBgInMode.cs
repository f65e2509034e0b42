/*
 * Shows one of three backgrounds at a time and steps through them with next and back messages.
 * After each change, CheckCurrentActive finds the active background and sets the flags FixedUpdate
 * uses to slide the matching dynamics object to x 0 and the others out. It also shows only the
 * navigation arrows that lead somewhere. At start it applies the saved audio setting, and Escape
 * returns to MainScreen.
 */
using UnityEngine;

public class ManagerBgInMode : MonoBehaviour {
	public GameObject[] bgs;
	public GameObject[] navigations;
	public GameObject[] dynamics;
	public GameObject currentBG;
	
	private bool hasAudio;
	private bool checkDynamicLeft;
	private bool checkDynamicMid;
	private bool checkDynamicRight;
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("audio"))
		{
			if(PlayerPrefs.GetInt("audio") == 1)
			{
				hasAudio = true;
			}
			else
			{
				hasAudio = false;
			}
		}
		else
		{
			hasAudio = true;
		}
		GameObject.Find("AudioController").SendMessage("OnSetAudio", hasAudio);
		// The scene starts on bgs[0]; CheckCurrentActive then sets currentBG from it, which the
		// next and back handlers need.
		bgs[0].SetActive(true);
		bgs[1].SetActive(false);
		bgs[2].SetActive(false);
		CheckCurrentActive();
	}
	
	void Update()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("MainScreen");
		}
	}
	
	void FixedUpdate()
	{
		// Each dynamics object moves 1 unit per physics step, so a slide from -20 to 0 takes 20
		// steps. The left one hides at -20, the middle at 18 and the right at 8.
		if(checkDynamicLeft)
		{
			if(dynamics[0].transform.position.x < 0)
			{
				dynamics[0].transform.Translate(1f, 0, 0);
			}
		}
		else
		{
			if(dynamics[0].transform.position.x > -20.0f)
			{
				dynamics[0].transform.Translate(-1f, 0, 0);
			}
		}
		
		if(checkDynamicMid)
		{
			if(dynamics[1].transform.position.x > 0)
			{
				dynamics[1].transform.Translate(-1f, 0, 0);
			}
		}
		else
		{
			if(dynamics[1].transform.position.x < 18.0f)
			{
				dynamics[1].transform.Translate(1f, 0, 0);
			}
		}
		
		if(checkDynamicRight)
		{
			if(dynamics[2].transform.position.x > 0)
			{
				dynamics[2].transform.Translate(-1f, 0, 0);
			}
		}
		else
		{
			if(dynamics[2].transform.position.x < 8.0f)
			{
				dynamics[2].transform.Translate(1f, 0, 0);
			}
		}
	}
	
	public void OnNextBackGround()
	{
		CheckCurrentActive();
		for(int i = 0; i < bgs.Length; i++)
		{
			if(currentBG.name == bgs[i].name)
			{
				// Next does nothing past index 2, so the last background stays shown. Matching is
				// by name, so the names in bgs must be distinct.
				if(i < 2)
				{
					currentBG = bgs[i+1];
					break;
				}
			}
		}
		OnActiveBackground(currentBG.name);
		CheckCurrentActive();
	}
	
	public void OnBackBackGround()
	{
		CheckCurrentActive();
		for(int i = 0; i < bgs.Length; i++)
		{
			if(currentBG.name == bgs[i].name)
			{
				if(i > 0)
				{
					currentBG = bgs[i-1];
					break;
				}
			}
		}
		OnActiveBackground(currentBG.name);
		CheckCurrentActive();
	}
	
	private void OnActiveBackground(string type)
	{
		foreach(GameObject bg in bgs)
		{
			if(bg.name == type)
			{
				bg.SetActive(true);
			}
			else
			{
				bg.SetActive(false);
			}
		}
	}
	
	private void CheckCurrentActive()
	{
		foreach(GameObject currB in bgs)
		{
			if(currB.activeSelf)
			{
				currentBG = currB;
			}
		}
		
		
		// BGLeft hides navigation 0 and BGRight hides navigation 1; any other name counts as the
		// middle and shows both.
		if(currentBG.name == "BGLeft")
		{
			checkDynamicLeft = true;
			checkDynamicMid = false;
			checkDynamicRight = false;
			navigations[0].SetActive(false);
			navigations[1].SetActive(true);
		}
		else if(currentBG.name == "BGRight")
		{
			checkDynamicLeft = false;
			checkDynamicMid = false;
			checkDynamicRight = true;
			navigations[0].SetActive(true);
			navigations[1].SetActive(false);
		}
		else 
		{
			checkDynamicLeft = false;
			checkDynamicMid = true;
			checkDynamicRight = false;
			foreach(GameObject n in navigations)
			{
				n.SetActive(true);
			}
		}
	}
}
