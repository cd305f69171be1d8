/*
 * Trigger on a child of an enemy. When the Player enters, the parent's agent and animator switch
 * to a fast run and the parent gets a detected message carrying the player. The parent's audio
 * also switches to clip at full volume.
 */
using UnityEngine;

public class Detect : MonoBehaviour {

	public AudioClip clip;
	private NavMeshAgent nav;
	private Animator anim;
	// Use this for initialization
	void Start () {
		// The components are read from the parent, so this object must sit under the agent.
		nav = transform.parent.GetComponent<NavMeshAgent> ();
		anim = transform.parent.GetComponent<Animator> ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			nav.speed = 50f;
			nav.acceleration = 9f;
			anim.SetBool("run", true);
			// Reaches any parent component with a detected method, such as AI, which then starts
			// its chase.
			transform.parent.SendMessage("detected", col.gameObject);
			transform.parent.GetComponent<AudioSource>().clip = clip;
			transform.parent.GetComponent<AudioSource>().Play ();
			transform.parent.GetComponent<AudioSource>().volume = 1f;
				}
	}
}
