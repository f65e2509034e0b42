/*
 * Animates a sprite sheet by moving the material's texture offset to one cell of a colCount by
 * rowCount grid, advancing fps cells per second since lastTime. For type rotate, row 0 plays at 5
 * fps and switches to row 1 at 10 fps once the offset reaches the fourth column. Row 2, set
 * through OnSetRowNumber, plays at 5 fps and sends OnSkillReturnPlayer to its root at the fourth
 * column.
 */
using UnityEngine;

public class SkillAnimationTexture : MonoBehaviour
{
	public int colCount = 4;
	public int rowCount = 4;
	public int rowNumber;  
	//Zero Indexed    
	public int colNumber;  
	//Zero Indexed    
	public int totalCells = 4;
	public bool hasChange;
	private Vector2 offset;
	public int fps = 10;
	private float currentTime;
	private float lastTime;
	public string type;	

	// Use this for initialization
	void  Start ()
	{        
		lastTime = Time.time;
	}
	
	void Update ()
	{        
		currentTime = Time.time - lastTime;

		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if (type == "rotate") {
			if (rowNumber == 0) {
				OnSetFps (5);
				if (offset.x >= 0.75) {
					OnSetFps (10);
					rowNumber = 1;
				}
			} else { 
				if (rowNumber == 2) {
					OnSetFps (5);
					if (offset.x >= 0.75) {
						transform.root.SendMessage ("OnSkillReturnPlayer");
					}
				}
			}
		}
	}

	public void OnSetRowNumber (int numb)
	{
		// Restarting the clock 0.05 s back keeps the frame index at 0 at these rates, so the new
		// row starts on its first cell.
		lastTime = Time.time - 0.05f;
		rowNumber = numb;
	}

	public void OnSetFps (int fp)
	{
		fps = fp;
	}

	void  SetSpriteAnimation (int cCount, int rCount, int rNumber, int cNumber, int tCells, int fps)
	{              
		// Example with 4 columns, 4 cells and fps 10: after 0.35 s the index is 3, so offset x is
		// 0.75, the value the rotate checks wait for.
		int index = Mathf.FloorToInt (currentTime * fps); 
		// Repeat when exhausting all cells        
		index = index % tCells;         
		// Size of every cell        
		Vector2 sizec = new Vector2 (1.0f / cCount, 1.0f / rCount);
		float uIndex = index % cCount;        
		float vIndex = index / cCount;         
		// split into horizontal and vertical index        
		offset = new Vector2 ((uIndex + cNumber) * sizec.x, (1.0f - sizec.y) - (vIndex + rNumber) * sizec.y);
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", sizec);        
	}
}
