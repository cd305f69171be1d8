/*
 * Keyboard navigation for the main menu. The arrow keys move currentPicked between 0 and 4 and
 * shift the pointer image 50 units per step. Return calls the matching MainMenuDirector action.
 */
using UnityEngine;
using UnityEngine.UI;
public class MenuPicker : MonoBehaviour {

public MainMenuDirector mainMenuDirector;
private int currentPicked = 0;
public Image pointer;
// Update is called once per frame
void Update () {
	if (Input.GetKeyDown(KeyCode.UpArrow))
	{
		getUp();
	}
	else if (Input.GetKeyDown(KeyCode.DownArrow))
	{
		getDown();
	}
	else if (Input.GetKeyDown(KeyCode.Return))
	{
		switch(currentPicked)
		{
		case 0:
			mainMenuDirector.newGame();
			break;
		case 1:
			// Continue only opens when its button is interactable, which MainMenuDirector.Start
			// decides from saved progress.
			if (mainMenuDirector.continueButton.interactable)
				mainMenuDirector.continueMenu();
			break;
		case 2:
			mainMenuDirector.optionsMenu();
			break;
		case 3:
			mainMenuDirector.aboutCanvas();
			break;
		case 4:
			mainMenuDirector.Exit();
			break;
		}
	}
}
public void getUp()
{
	
	currentPicked--;
	// At the top, currentPicked becomes -1, is reset to 0 and the pointer stays put. Otherwise
	// moving up adds 50 to the pointer's y.
	if (currentPicked >= 0)
	{
		pointer.transform.position = new Vector3(pointer.transform.position.x, pointer.transform.position.y+50, pointer.transform.position.z);
	}
	else{
		currentPicked = 0;
	}
}
public void getDown()
{
	currentPicked++;
	// Same clamp at the bottom: from 4, currentPicked returns to 4 and the pointer does not move.
	if (currentPicked <= 4)
	{
		pointer.transform.position = new Vector3(pointer.transform.position.x, pointer.transform.position.y-50, pointer.transform.position.z);
	}
	else{
		currentPicked = 4;
	}
}
}
