/*
 * Moves four wall rigidbodies every frame, walls 0 and 1 along negative z and walls 2 and 3 along
 * positive z, at moveSpeed units per second. Lever3Logic disables this component to stop them.
 */
using UnityEngine;

public class MovingWalls : MonoBehaviour {

	public Transform[] walls;
	public float moveSpeed = 5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 move1 = new Vector3(0, 0 , -1);
		Vector3 move2 = new Vector3(0, 0, 1);
		// Example: a moveSpeed of 5 with a 0.02 s frame moves each wall 0.1 units.
		walls[0].GetComponent<Rigidbody>().MovePosition ( walls[0].position + move1 * Time.deltaTime * moveSpeed );
		walls[1].GetComponent<Rigidbody>().MovePosition ( walls[1].position + move1 * Time.deltaTime * moveSpeed );
		walls[2].GetComponent<Rigidbody>().MovePosition ( walls[2].position + move2 * Time.deltaTime * moveSpeed );
		walls[3].GetComponent<Rigidbody>().MovePosition ( walls[3].position + move2 * Time.deltaTime * moveSpeed );
	}
}
