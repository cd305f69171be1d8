/*
 * Closes the intro story. Return, or a call to pressed, re-enables pl's CharacterController and
 * FirstPersonController and hides the paparas image, story text and button.
 */
using UnityEngine;
using UnityEngine.UI;
public class brains : MonoBehaviour {
public GameObject pl;
public GameObject paparas;
public GameObject story;
public GameObject button;

// Update is called once per frame
void Update () {
	// Return is read every frame, so later presses just repeat the same enable and hide steps.
	if (Input.GetKeyDown (KeyCode.Return)) {
		pressed ();
	}
}

public void pressed(){
	pl.GetComponent<CharacterController> ().enabled = true;
	pl.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().enabled = true;
	paparas.GetComponent<UnityEngine.UI.RawImage> ().enabled = false;
	story.GetComponent<Text> ().enabled = false;
	button.GetComponent<Text> ().enabled = false;
	button.GetComponent<Button> ().enabled = false;
}

}
