/*
 * Loads the last distance and the stored high score, and raises and saves the high score if it was
 * beaten. It shows an interstitial and draws both numbers as GUI text.
 */
using UnityEngine;

public class ControlTotalScoreEnd : MonoBehaviour {
	public GameObject current;
	public GameObject high;
	private int highS;
	private int curS;
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("distance"))
		{
			print("co distance");
			curS = PlayerPrefs.GetInt("distance");
		}
		
		if(PlayerPrefs.HasKey("high"))
		{
			print("co high");
			highS = PlayerPrefs.GetInt("high");
		}
		else
		{
			// With no stored high score, the current distance becomes it, or 0 if no distance was
			// saved.
			highS = curS;
			PlayerPrefs.SetInt("high", highS);
			PlayerPrefs.Save();
		}
		
		if(highS < curS)
		{
			highS = curS;	
			PlayerPrefs.SetInt("high", highS);
			PlayerPrefs.Save();
		}
		
		AdsControler.ShowInterstitialOverGame_Android();
	}
	
	void OnGUI()
	{
		if(current)
		{
			current.guiText.text = curS.ToString();
		}
		
		if(high)
		{
			high.guiText.text = highS.ToString();
		}
	}
}
