/*
 * Counts the displayed score up by one per OnGUI call toward the total added through OnAddScores.
 * The text is rewritten only on calls that change it.
 */
using UnityEngine;

public class ControlScores : MonoBehaviour {
	int scores;
	int totals;
	public GameObject scoreText;
	bool hasSetText;
	// Use this for initialization
	void Start () {
		scores = 0;
		totals = 0;
	
	}


	void OnGUI(){
		if(totals<scores){
			totals++;
			if(totals>scores){
				totals = scores;
			}
			hasSetText=true;
		}
		if(hasSetText){
			hasSetText=false;
			scoreText.guiText.text = totals.ToString();
			}

				}

	public void OnAddScores(int c){
		scores+=c;
		OnSaveScore();
	}

	void OnSaveScore(){
	}

}
