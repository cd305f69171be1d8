/*
 * The left and right arrows step the volume slider by 0.05, and resetPlayerPrefs sets the saved
 * level unlock back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsController : MonoBehaviour {

public Slider slider;

// Update is called once per frame
void Update () {
	if (Input.GetKeyDown(KeyCode.LeftArrow))
	{
		decreaseVolume();
	}
	else if (Input.GetKeyDown(KeyCode.RightArrow))
	{
		increaseVolume();
	}
}
/// <summary>
/// With the unlock at 0, the main menu disables Continue on its next Start.
/// </summary>
public void resetPlayerPrefs(){
	PlayerPrefs.SetInt("LastLevelUnlocked", 0);
}
private void increaseVolume()
{
	// Slider clamps value to its min and max, so pressing at either end changes nothing.
	slider.value = slider.value + 0.05f;
}
private void decreaseVolume()
{
	slider.value = slider.value - 0.05f;
}
}
