/*
 * Act 3 controller. numSystem buttons report their numbers through setNum, and once six arrive
 * Update compares them with reals. A mismatch resets the buttons; a match stops the moving walls,
 * freezes the buttons, silences the wall sound and shows the cylinder. PlayerRaycast calls
 * teleportEnabled when its ray hits the Teleport object, which shows the closing text and freezes
 * the player. Return then saves the unlock, fades out and loads Main.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections;
public class Lever3Logic : MonoBehaviour {
    public ScreenFader screenFader;
	private int[] nums = new int[6];
	/// <summary>
	/// The required sequence of button number values, compared position by position with nums.
	/// </summary>
	private int[] reals = new int[] {3, 5, 1, 4, 6, 2};
	private int counter = 0;
	bool win = true;
	bool stop = false;
	public GameObject[] buttons;
	public GameObject paparas;
	public GameObject player;
	public GameObject text;
	public bool waitToChangeScene;
	public GameObject cylinder;
	public GameObject wallSoundSource;
	
	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		win = true;
		// After a win, stop skips this check permanently, so the walls and sound are switched off
		// only once.
		if (counter == 6 && !stop) {
			for (int i = 0; i < nums.Length; i++) {
				// Example: pressing buttons numbered 3, 5, 1, 4, 6, 2 matches, while a sequence
				// starting with 5 fails at index 0.
				if (nums [i] != reals [i]) {
					counter = 0;
					win = false;
					foreach (GameObject g in buttons) {
						g.SendMessage ("reset");
					}
					break;
				}
			}
			if (win) {
				stop = true;
				// MovingWalls must be on this same object. Disabling it halts the walls' per-frame
				// movement.
				GetComponent<MovingWalls>().enabled = false;
				foreach (GameObject g in buttons) {
                    // numSystem.stop marks each button as clicked, so later clicks no longer reach
                    // setNum.
                    g.SendMessage("stop");
				}
				wallSoundSource.GetComponent<AudioSource>().Stop();
				cylinder.active = true;
			}		
		}
        // waitToChangeScene is only set by teleportEnabled, so Return does nothing here before the
        // teleport is reached.
        if (waitToChangeScene && Input.GetKeyDown(KeyCode.Return))
        {
            // This only raises the saved unlock; a stored 3 is left as it is.
            if (PlayerPrefs.GetInt("LastLevelUnlocked") < 3)
            {
                PlayerPrefs.SetInt("LastLevelUnlocked", 3);
            }
            screenFader.fadeOutScreen();
            StartCoroutine(waitTime(1));
        }
	}

	/// <summary>
	/// Stores the number at counter and advances. A mismatch in Update returns counter to 0.
	/// </summary>
	void setNum(int num){
		nums [counter] = num;
		Debug.Log ("nums[" + counter + "] = " + num);
		counter++;
	}

	public void teleportEnabled(){
		paparas.GetComponent<UnityEngine.UI.RawImage> ().enabled = true;
		text.GetComponent<Text> ().enabled = true;
		text.GetComponent<Text> ().text = "Wow! That was close! \nI guess with this i completed \nmy tribe's rite of passage.\nThanks for helping\nme along the way!!!\nPress Enter key to Continue!";
		player.GetComponent<CharacterController> ().enabled = false;
		player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().enabled = false;
		// Disabling PlayerRaycast stops it calling this method again on every frame.
		player.GetComponent<PlayerRaycast> ().enabled = false;
		// GUIMessages and Papiros are looked up by name as children of an object named Canvas.
		GameObject.Find ("Canvas").transform.FindChild ("GUIMessages").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Canvas").transform.FindChild ("Papiros").GetComponent<RawImage> ().enabled = false; 
		waitToChangeScene = true;
			}

    IEnumerator waitTime(float time)
    {
        yield return new WaitForSeconds(time);
        Application.LoadLevel("Main");
    }
}
