/*
 * Main menu. Start disables Continue when no level is unlocked, and newGame clears progress and
 * loads Act1 after a half-second fade. The three submenu methods swap the main canvas for another
 * one behind a partial fade, and mainMenuCanvas fades out and reloads Main.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections;

public class MainMenuDirector : MonoBehaviour {

public Button continueButton;
public ScreenFader screenFader;
public Canvas levels;
public Canvas mainMenu;
public Canvas controlsScreen;
public Canvas aboutMenu;

void Start () {
	// GetInt returns 0 when the key was never saved, so a first launch also disables Continue.
	if (PlayerPrefs.GetInt("LastLevelUnlocked") == 0)
	{
		continueButton.interactable = false;
	}
}
public void playerPrefsInitialization()
{
	PlayerPrefs.SetInt("LastLevelUnlocked", 0);
}

IEnumerator waitTime(float time, string scene = null)
{
	yield return new WaitForSeconds(time);
	Application.LoadLevel(scene);
}
public void Exit()
{
	Application.Quit();
}
public void newGame(){
	// Progress is reset to 0 before Act1 loads, and it stays there until ChangeScene or
	// Lever3Logic raises it.
	playerPrefsInitialization();
	screenFader.fadeOutScreen();
	StartCoroutine(waitTime(0.5f, "Act1"));
}
public void continueMenu(){
	
	mainMenu.enabled = false;
	levels.enabled = true;
	screenFader.image.enabled = true;
	// fadeOutHalf dims the screen to 0.8 alpha instead of full black.
	screenFader.fadeOutHalf();
	waitTime(0.5f);
}
public void optionsMenu()
{
	
	mainMenu.enabled = false;
	controlsScreen.enabled = true;
	screenFader.image.enabled = true;
	screenFader.fadeOutHalf();
	waitTime(0.5f);
}
public void aboutCanvas()
{
	
	mainMenu.enabled = false;
	aboutMenu.enabled = true;
	screenFader.image.enabled = true;
	screenFader.fadeOutHalf();
	waitTime(0.5f);
}

public void mainMenuCanvas()
{
	screenFader.fadeOutScreen();
	StartCoroutine(waitTime(1, "Main"));
}
}
