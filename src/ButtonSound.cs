using UnityEngine;

/// <summary>
/// Both clips play as one-shots on this object's single AudioSource.
/// </summary>
public class ButtonSound : MonoBehaviour {

	public AudioClip mouseOverSound;
	public AudioClip mouseDownSound;

	void onMouseOver () {
		GetComponent<AudioSource>().PlayOneShot(mouseOverSound);
	}
	
	void onMouseDown () {
		GetComponent<AudioSource>().PlayOneShot(mouseDownSound);
	}
}
