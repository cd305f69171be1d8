using UnityEngine;

public class Torch : MonoBehaviour {

	private GameObject player;

	// Use this for initialization
	void Start () {
		// Takes the first Player-tagged object. It throws if none exists.
		player = GameObject.FindGameObjectsWithTag("Player")[0];
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Pick(GameObject obj){
		player.GetComponent<Inventory> ().setTorch ();
		// Needs the child path FirstPersonCharacter/torche under the player.
		player.transform.FindChild ("FirstPersonCharacter").FindChild("torche").gameObject.SetActive (true);
		Destroy (obj);
	}
}
