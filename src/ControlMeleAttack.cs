/*
 * While the A key or a touch is held, puts the root into cast mode and sends the player's Graphic
 * child the hasRanger flag, row 3 and 18 fps; releasing clears cast mode. The player is found by
 * the "player" tag at start, and again on the frame after OnSetPlayer.
 */
using UnityEngine;

public class ControlMeleAttack : MonoBehaviour {
	public GameObject player;
	public bool hasRanger;
	private bool hasCallPlayer;

	// Use this for initialization
	void Start () {
		OnFindPlayer();
	}
	
	void OnFindPlayer()
	{
		player = GameObject.FindGameObjectWithTag("player");	
	}
	
	// Update is called once per frame
	void Update () {
		if(player)
		{
			if(Input.GetKeyDown("a"))
			{
				transform.root.SendMessage("OnSetCastDown", true);
				// This is the same message sequence as OnTouchBegan, so the keyboard and touch
				// start an attack the same way.
				player.transform.FindChild("Graphic").SendMessage("OnSetHasRanger", hasRanger);
				transform.root.SendMessage("OnSetRangerWeaponAfterFire");
				player.transform.FindChild("Graphic").SendMessage("OnSetRowNumber", 3);
				player.transform.FindChild("Graphic").SendMessage("OnSetFps", 18);
			}
			
			if(Input.GetKeyUp("a"))
			{
				transform.root.SendMessage("OnSetCastDown", false);
			}
		}
		
		// The lookup is deferred to the next Update after OnSetPlayer instead of running inside
		// that message.
		if(hasCallPlayer == true)
		{
			OnFindPlayer();
			hasCallPlayer = false;
		}
	}
	
	void OnTouchBegan()
	{
		if(player)
		{
			transform.root.SendMessage("OnSetCastDown", true);
			player.transform.FindChild("Graphic").SendMessage("OnSetHasRanger", hasRanger);
			transform.root.SendMessage("OnSetRangerWeaponAfterFire");
			player.transform.FindChild("Graphic").SendMessage("OnSetRowNumber", 3);
			player.transform.FindChild("Graphic").SendMessage("OnSetFps", 18);
		}
		transform.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
	}
	
	/// <summary>
	/// Ending a touch on the button only restores its look; OnTouchEndedAnyWhere is what clears
	/// cast mode.
	/// </summary>
	void OnTouchEnded()
	{
		transform.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
	}
	
	void OnTouchEndedAnyWhere()
	{
		transform.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
		transform.root.SendMessage("OnSetCastDown", false);
	}
	
	public void SetOnHasRanger(bool hrg)
	{
		hasRanger = hrg;	
	}
	
	public void OnSetPlayer()
	{
		hasCallPlayer = true;
	}
	
}
