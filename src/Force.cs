/*
 * Clicking this object pushes its rigidbody backward with a force of 600 and turns on its gravity.
 */
using UnityEngine;

public class Force : MonoBehaviour {

	void OnMouseDown(){
		gameObject.GetComponent<Rigidbody> ().AddForce (-transform.forward * 600);
		gameObject.GetComponent<Rigidbody> ().useGravity = true; 
	}
}
