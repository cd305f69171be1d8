/*
 * A trigger volume. When the Player enters, it raises the saved level unlock for Act2 or Act3,
 * then fades out and loads the configured scene after one second.
 */
using UnityEngine;
using System.Collections;

public class ChangeScene : MonoBehaviour {

	public ScreenFader screenFader;
	public string scene;

	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			if (scene.Equals ("Act2")) {
				// This only ever raises the stored value: entering with LastLevelUnlocked at 1
				// stores 2, but a stored 3 stays 3.
				if (PlayerPrefs.GetInt ("LastLevelUnlocked") < 2){
					PlayerPrefs.SetInt ("LastLevelUnlocked", 2);
				}
			} else if (scene.Equals ("Act3")) {
				if (PlayerPrefs.GetInt ("LastLevelUnlocked") < 3){
					PlayerPrefs.SetInt ("LastLevelUnlocked", 3);
				}
			}
			sceneChanger(scene);
		}
	}

	public void sceneChanger(string scene)
	{
		screenFader.fadeOutScreen();
		StartCoroutine(waitTime(1, scene));
	}

	IEnumerator waitTime(float time, string scene)
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(scene);
	}
}
