/*
 * Keeps the last awakened instance in a static field so other scripts can show the rating panel,
 * the first entry of _ListPanel; hiding it first opens the store page.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static UIManager instance;
	public GameObject[] _ListPanel;

	void Awake ()
	{
		instance = this;
	}

	public void ShowPanelRate ()
	{
		_ListPanel [0].SetActive (true);	
	}

	public void HidePanelRate ()
	{			
		Application.OpenURL ("market://details?id=com.example.game");
		_ListPanel [0].SetActive (false);
	}
}
