using UnityEngine;

public class AnimationSkillBoss : MonoBehaviour {

	public int colCount = 4;
	public int rowCount = 4;
	
	public int rowNumber = 0; // Zero indexed
	public int colNumber = 0; // Zero indexed
	public bool hasEnd;
	public int totalCells = 4;
	public int fps = 10;
	Vector2 offset;
	float currentTime;
	float lastTime;
	// Use this for initialization
	void Start () {

		lastTime =Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		currentTime = Time.time-lastTime;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if(rowNumber==0 && hasEnd && offset.x>0.65){
			transform.root.SendMessage("OnDestroySelf");
		}

	}

	public void OnReturnTime(){
		lastTime =Time.time;
	}

	public void OnSetRowNumber(int numb){
		lastTime = Time.time;
		rowNumber = numb;
	}
	
	public void OnSetFps(int fp){
		fps =fp;
	}

	public void OnSetColNumber(int c){
		if(c!=colNumber)
			colNumber = c;

	}

	public void OnSetTotalCell(int t){
		if(t!=totalCells){
			totalCells = t;
		}
	}

	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps){ 	
		// Calculate index
		int index = Mathf.FloorToInt(currentTime * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		
		// Size of every cell
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		Vector2 size = new Vector2(sizeX,sizeY);
		
		// split into horizontal and vertical index
		var uIndex = index % colCount;
		var vIndex = index / colCount;
		
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		offset = new Vector2((uIndex+colNumber) * size.x, 1.0f - size.y - (vIndex + rowNumber) * size.y);
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
		
		
	}
}
