/*
 * Jumps the object tagged player on the space key or on a touch of this button, and fades the
 * button's alpha to 0 while it is pressed.
 */
using UnityEngine;

public class ControlJump : MonoBehaviour {
	public GameObject player;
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
			if(Input.GetKeyDown("space"))
			{
				player.SendMessage("OnJump");
			}
		}
		
		// OnSetPlayer only raises this flag, so the new lookup happens on the following Update.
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
			player.SendMessage("OnJump");
		}
		transform.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
	}
	
	void OnTouchEnded()
	{
		transform.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
	}
	
	void OnTouchEndedAnyWhere()
	{
		transform.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
	}
	
	public void OnSetPlayer()
	{
		hasCallPlayer = true;
	}
}
