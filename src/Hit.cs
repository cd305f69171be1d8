/*
 * Breakable object: a strong enough collision replaces it with DestroyedObject at the same
 * position and rotation, or just removes it when none is assigned.
 */
using UnityEngine;
public class Hit : MonoBehaviour {

	public GameObject	DestroyedObject;

	void OnCollisionEnter(Collision collision){
		// The impact must be strictly above 8, so a summed force of exactly 8 leaves the object
		// intact.
		if (collision.impactForceSum.magnitude > 8) {
			DestroyIt();	
		}
	}

	void DestroyIt () {

		if (DestroyedObject)
			Instantiate (DestroyedObject, transform.position, transform.rotation);

		Destroy (gameObject);

	}

}
