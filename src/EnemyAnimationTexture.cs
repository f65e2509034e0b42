using UnityEngine;

/// <summary>
/// Animates a sprite sheet by setting the material's texture offset and scale each frame. Other
/// scripts change the row, column and cell count by message. Row 1 is played once: when offset.x
/// leaves 0.002 to 0.875, the root is sent OnDestroySelf.
/// </summary>
public class EnemyAnimationTexture : MonoBehaviour {
	public int colCount = 4; 
	public int rowCount = 4; 

	public int rowNumber = 0; 
	public int colNumber = 0; 
	public int totalCells = 4;
	public int fps = 10;
	Vector2 offset; 
	
	public bool hasChange;
	float currentTime;
	float lastTime;

	// Update is called once per frame
	void Update () {
		// lastTime only changes in OnSetRowNumber, so frames are counted from the last row change.
		currentTime = Time.time-lastTime;
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if(rowNumber == 1){
			if(offset.x > 0.875 || offset.x < 0.002){
				this.transform.root.SendMessage("OnDestroySelf");
			}
		}
	}
	
	public void OnSetRowNumber(int numb){
		// Backdating by 0.25 s starts partway through the row: at 10 fps the index is 2, giving
		// offset.x 0.5 with 4 columns, then 0.75, then it wraps to 0, which is below 0.002 and
		// triggers OnDestroySelf.
		lastTime = Time.time - 0.25f;
		rowNumber = numb;
		
	}
	
	public void OnSetFps(int fp){
		fps = fp;
	}
	
	public void OnSetColNumber(int c){
		if(c != colNumber){
			colNumber = c;
		}
	}
	
	public void OnSetTotalCell(int t){
		if(t!= totalCells){
			totalCells = t;
		}
	}
	
	//Update the current texture
	void SetSpriteAnimation(int colCount,int rowCount, int rowNumber, int colNumber, int totalCells, int fps){
		//Calculate index
		int index = Mathf.FloorToInt(currentTime * fps);
		//Repeat when exhausting all cells
		index = index % totalCells;
		//Size of every cell
		Vector2 size = new Vector2(1.0f/colCount,1.0f/rowCount);

		//Split into horizontal and vertical index
		float uIndex = index % colCount;
		// Integer division picks the sheet row before the result is converted to float.
		float vIndex = index / colCount;

		//Build offset
		offset = new Vector2((uIndex+colNumber)*size.x,(1.0f-size.y)-(vIndex+rowNumber)*size.y);
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);		
	}
}
