using UnityEngine;

public class Crashed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			// Touching this trigger loads scene build index 1.
			Application.LoadLevel (1);
				}
	}
}
