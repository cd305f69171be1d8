/*
 * Level select. Start unlocks buttons according to saved progress, and sceneChanger fades out and
 * loads the named scene after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections;

public class Levels : MonoBehaviour {

	public ScreenFader screenFader;
	public Button[] buttons;

	public void sceneChanger(string sceneName)
	{
		screenFader.fadeOutScreen();
		StartCoroutine(waitTime(1, sceneName));
	}

	IEnumerator waitTime(float time, string sceneName)
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(sceneName);
	}

	// Use this for initialization
	void Start () {
		// Example: a LastLevelUnlocked of 2 makes buttons[0] and buttons[1] interactable. At 0,
		// none are.
		for (int i = 0; i < PlayerPrefs.GetInt("LastLevelUnlocked"); i++){
			buttons[i].interactable = true;
		}
	}
}
