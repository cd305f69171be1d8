/*
 * Each physics step casts a one-unit ray forward and loads scene index 1 if it hits a
 * Player-tagged collider.
 */
using UnityEngine;

public class EnRay : MonoBehaviour {

	LayerMask mask;

	// Use this for initialization
	void Start () {
		mask = LayerMask.GetMask ("player");
	}
	
	void FixedUpdate () {
		RaycastHit hit;
		// The mask limits hits to the player layer, and the tag check then also requires the
		// Player tag.
		if (Physics.Raycast (this.transform.position, this.transform.forward, out hit, 1.0f, mask)) {
			if (hit.collider.tag == "Player"){
				Application.LoadLevel(1);
			}
		}
	}
}
