using UnityEngine;

public class AnimationBackground : MonoBehaviour {
	public float speed;
	private bool endGame;

	// Use this for initialization
	void Start () {
	
	}

	public void OnSetEndGame(){
		endGame=true;
	}
	// Update is called once per frame
	void Update () {
		if(!endGame)
		renderer.material.mainTextureOffset = new Vector2 (Time.time * speed, 0f);
	
	}
}
