using UnityEngine;

public class Inventory : MonoBehaviour {

	bool torch = false;

	// Use this for initialization
	void Start () {
		// The player starts frozen with a visible cursor. Another script must re-enable movement.
		GetComponent<CharacterController> ().enabled = false;	
		GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = false;		
		Cursor.visible = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setTorch(){
		torch = true;
	}
}
