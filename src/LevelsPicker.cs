/*
 * Keyboard navigation for the level select. The arrow keys move currentPicked across levelButtons
 * and select that button. Return loads Act1, Act2 or Act3 for indices 1 to 3 through
 * levels.sceneChanger. Index 0 is selected at start, but Return does nothing there.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelsPicker : MonoBehaviour {

public MainMenuDirector mainMenuDirector;
public Levels levels;
private int currentPicked;
public Button[] levelButtons;
// Use this for initialization
void Start () {
	levelButtons[0].GetComponent<Button>().Select();
}

// Update is called once per frame
void Update () {
	if (Input.GetKeyDown(KeyCode.LeftArrow))
	{
		moveLeft();
	}
	else if (Input.GetKeyDown(KeyCode.RightArrow))
	{
		MoveRight();
	}
	else if (Input.GetKeyDown(KeyCode.Return))
	{
		// currentPicked starts at 0, so Return before any arrow press falls into case 0 and loads
		// nothing.
		switch(currentPicked)
		{
		case 0:
			break;
		case 1:
			levels.sceneChanger("Act1");
			break;
		
		case 2:
			levels.sceneChanger("Act2");
			break;

		case 3:
			levels.sceneChanger("Act3");
			break;
		}
	}
}
/// <summary>
/// The floor is 1: moving left from index 1 gives 0, which is reset to 1 and selected again.
/// </summary>
public void moveLeft()
{
	currentPicked--;
	if(currentPicked >= 1){
		levelButtons[currentPicked].GetComponent<Button>().Select();
	}
	else
	{
		currentPicked = 1;
		levelButtons[currentPicked].GetComponent<Button>().Select();
	}
}
/// <summary>
/// The ceiling is the saved LastLevelUnlocked: with it at 2, moving right from 2 gives 3, which is
/// pulled back to 2.
/// </summary>
public void MoveRight()
{
	currentPicked++;
	if(currentPicked <= PlayerPrefs.GetInt("LastLevelUnlocked")){
		levelButtons[currentPicked].GetComponent<Button>().Select();
	}
	else
	{
		currentPicked = PlayerPrefs.GetInt("LastLevelUnlocked");
		levelButtons[currentPicked].GetComponent<Button>().Select();
	}
}

}
