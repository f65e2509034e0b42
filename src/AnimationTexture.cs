/*
 * Plays a sprite-sheet animation on this object's material by moving and scaling the texture
 * offset with time. While the controller flag is set, it also uses the current row to drive
 * attacks by sending messages to the root object. Calling OnSetRowNumber(3) saves the previous row
 * and sets a flag; the next Update uses that flag to restart the clock. Update then goes back to
 * the saved row once the offset passes 0.8 or wraps to 0. Each OnSetHasRanger(true) fires the
 * ranged weapon once, on the next Update.
 */
using UnityEngine;

public class AnimationTexture : MonoBehaviour {

	public int colCount = 4;
	public int rowCount = 4;

	public int rowNumber = 0; // Zero indexed
	public int colNumber = 0; // Zero indexed
	int rowOld;
	int meleFrames;
	public int totalCells = 4;
	public int fps = 10;
	Vector2 offset;
	float useTimer;
	float oldTimer;
	bool hasSetTime;
	bool hasRanger;
	bool hasController;
	bool checkTimes;
	bool countMeleFrames;
	void Start(){
		hasController = true;
	}

	void OnSetController(bool f){
		hasController = f;

	}

	void Update() {

		// The clock restarts 0.25 s in the past, so row 3 begins a few cells in: at fps 10, index
		// = floor(0.25*10) = 2.
		if(hasSetTime){
			hasSetTime = false;
			oldTimer = Time.time-0.25f;
			countMeleFrames=true;

					}

		useTimer =Time.time-oldTimer;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);

		if(hasController){
			if(rowNumber==3){
				if(!hasRanger){
					// With 4 columns and colNumber 0, offset.x is 0, 0.25, 0.5 or 0.75, so the
					// melee area turns on for the middle two cells.
					if(offset.x>0.2 && offset.x<0.85){
						transform.root.SendMessage("OnSetActiveMele", true);
						
					}else if(offset.x>0.85){
						transform.root.SendMessage("OnSetActiveMele", false);
					}
				}

				// With 4 columns, only the wrap back to offset.x 0 meets this. The return also
				// sets fps to 8 rather than restoring the earlier value.
				if(offset.x>0.8 || offset.x==0){
					countMeleFrames=false;

					OnSetFps(8);
					rowNumber = rowOld;
				}
			}else{

				// Needs a child named AreaMele under the root; without one, .gameObject throws
				// NullReferenceException.
				if(transform.root.FindChild("AreaMele").gameObject.activeSelf){
					transform.root.SendMessage("OnSetActiveMele", false);
				}
			}

			if(hasRanger && checkTimes){
				checkTimes = false;
				transform.root.SendMessage("CallRangerAudio");
				transform.root.SendMessage("OnCallRangerWeapon");
			}
		}

	}

	public void OnSetHasRanger(bool hr){
		hasRanger =hr;
		if(hr){
			checkTimes=true;

		}
	}
	public void OnSetRowNumber(int numb){
		if(hasController){
			if(numb==3){
				transform.root.SendMessage("CallMeleAudio");
				hasSetTime = true;
				rowOld = rowNumber;
					// If row 3 is already playing, the return row becomes 1, so the attack never
					// returns to itself.
					if(rowOld==3){
						rowOld =1;
					}
			}
			rowNumber = numb;
		}
	}
	
	public void OnSetFps(int fp){
		fps =fp;
	}


	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps){ 	
		// Calculate index
		int index = Mathf.FloorToInt(useTimer * fps);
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
		if(countMeleFrames){
		meleFrames++;
		}
	}
}
