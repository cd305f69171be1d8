using UnityEngine;
using System.Collections;

/// <summary>
/// Escape loads the scene named "Main" from any scene with this component active.
/// </summary>
public class BackToMainMenu : MonoBehaviour {

	public ScreenFader screenFader;
	private bool flag = false;
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey("escape"))
		{
			sceneChanger("Main");
		}
	}
	
	public void sceneChanger(string scene)
	{
		screenFader.fadeOutScreen();
		waitTime(1);
		Application.LoadLevel(scene);
	}
	
	IEnumerator waitTime(float time)
	{
		yield return new WaitForSeconds(time);
	}
}
