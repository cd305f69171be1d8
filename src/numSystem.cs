/*
 * A numbered button. Its first sendNum reports number to the object named Room through setNum and
 * shifts the button to look pressed. reset restores the position saved in Start, and stop locks
 * the button.
 */
using UnityEngine;
public class numSystem : MonoBehaviour {
public int number;
	private GameObject room;
	private Vector3 pos;
	private bool clicked;

	// Use this for initialization
	void Start () {
		room = GameObject.Find("Room");
		pos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void sendNum(){
		if (!clicked) {
			room.SendMessage ("setNum", number);
			// The shift is along world x by half the local x scale.
			transform.position = new Vector3 (transform.position.x - transform.localScale.x/2, transform.position.y, transform.position.z);
						clicked = true;
				}
	}

	void reset(){
		transform.position = pos;
		clicked = false;
	}
	void stop()
	{
		clicked = true;
	}
}
