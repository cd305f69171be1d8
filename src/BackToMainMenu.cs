/*
 * Returns to the Main scene on Escape: the fader darkens the screen and a coroutine loads the
 * scene one second later.
 */
using UnityEngine;
using System.Collections;

public class BackToMainMenu : MonoBehaviour {

	public ScreenFader screenFader;
	private bool flag = false;
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so each of those frames calls
		// sceneChanger again.
		if (Input.GetKey("escape"))
		{
			sceneChanger("Main");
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
