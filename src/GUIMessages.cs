/*
 * Drives the interaction prompt. Each prompt method writes its hint into this object's Text and
 * shows that text, the img RawImage and crossHair. stopRendering hides all three plus koukou.
 */
using UnityEngine;

/// <summary>
/// PlayerRaycast sends these messages by name every frame.
/// </summary>
public class GUIMessages : MonoBehaviour {

	public GameObject img;
	public GameObject koukou;
	public GameObject crossHair;

	/// <summary>
	/// The three prompt methods differ only in their wording. None of them shows koukou, so this
	/// class only ever switches it off.
	/// </summary>
	void pickAble(){
		GetComponent<UnityEngine.UI.Text> ().text = "Left click to pick up!";
		GetComponent<UnityEngine.UI.Text> ().enabled = true;
		img.GetComponent<UnityEngine.UI.RawImage> ().enabled = true;
		this.crossHair.active = true;
	}

	void lightUp(){
		GetComponent<UnityEngine.UI.Text> ().text = "Left click to light up!";
		GetComponent<UnityEngine.UI.Text> ().enabled = true;
		img.GetComponent<UnityEngine.UI.RawImage> ().enabled = true;
		this.crossHair.active = true;
	}

	void buttons(){
		GetComponent<UnityEngine.UI.Text> ().text = "Left click press it!";
		GetComponent<UnityEngine.UI.Text> ().enabled = true;
		img.GetComponent<UnityEngine.UI.RawImage> ().enabled = true;
		this.crossHair.active = true;
	}
	
	/// <summary>
	/// Called when the ray misses or hits any tag other than the three prompt tags, so the prompt
	/// clears as soon as the player looks away.
	/// </summary>
	void stopRendering(){
		this.crossHair.active = false;
		GetComponent<UnityEngine.UI.Text> ().enabled = false;
		img.GetComponent<UnityEngine.UI.RawImage> ().enabled = false;
		koukou.GetComponent<UnityEngine.UI.RawImage> ().enabled = false;
	}
}
