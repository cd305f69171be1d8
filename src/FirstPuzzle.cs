/*
 * Torch order puzzle. wallTorch components report their torchNumber through setOrder, and once six
 * are recorded Update checks that they arrived as 0, 1, 2, 3, 4, 5. A wrong sequence clears the
 * count, puts out every flame and resets each torch. The right one swaps statues[0] for statues[1]
 * and plays the door sound once.
 */
using UnityEngine;

public class FirstPuzzle : MonoBehaviour {

	int counter = 0;
	int[] order = new int[6];
	bool win = true;
	public GameObject[] statues;
	public GameObject pl;
	private bool stop;
	public GameObject[] torches;
	public AudioClip doorSound;
	public GameObject paparas;
	public GameObject text;

	// Use this for initialization
	void Start () {
		// Player movement starts disabled here.
		pl.GetComponent<CharacterController> ().enabled = false;
		pl.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		win = true;
		if (counter == 6) {
			for (int i = 0; i < 6; i++) {
				// Example: lighting torch 1 first stores order[0] = 1, which fails at i = 0 and
				// resets everything.
				if (order [i] != i) {
					win = false;
					counter = 0;
					foreach (GameObject g in torches) {
						// Each torch needs a child named Flame. wallTorch.reset does not turn the
						// flame off itself, so it is done here.
						g.transform.FindChild ("Flame").gameObject.SetActive (false);
						g.SendMessage ("reset");
					}
					break;
				}
			}
			// counter stays at 6 after a win, so stop keeps the success branch from running again
			// every frame.
			if (win && !stop) {
				statues [0].SetActive (false);
				statues [1].SetActive (true);
				statues [1].GetComponent<AudioSource> ().PlayOneShot (doorSound);
				stop = true;
					}
				}
	}

	void setOrder(int torchNumber){
		order [counter++] = torchNumber;
	}
}
