/*
 * Plays one clip while the pointer is over this collider and another when the collider is clicked.
 */
using UnityEngine;

public class ButtonSound : MonoBehaviour {

	public AudioClip mouseOverSound;
	public AudioClip mouseDownSound;

	/// <summary>
	/// Unity calls this every frame the pointer stays over the collider, so a new one-shot starts
	/// each frame.
	/// </summary>
	void OnMouseOver () {
		GetComponent<AudioSource>().PlayOneShot(mouseOverSound);
	}
	
	void OnMouseDown () {
		GetComponent<AudioSource>().PlayOneShot(mouseDownSound);
	}
}
