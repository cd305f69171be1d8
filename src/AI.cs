/*
 * Patrols a NavMeshAgent between point2 and point1 until detected is called, then chases the
 * passed player's position every frame. setPath picks the patrol leg, and attack overrides both
 * legs.
 */
using UnityEngine;

public class AI : MonoBehaviour {

	public Transform point1;
	public Transform point2;
	private NavMeshAgent nav;
	private bool setPath;
	private bool attack;
	private Animator anim;
	private GameObject player;

	void Start () {
		nav = GetComponent<NavMeshAgent>();
		anim = GetComponent<Animator>();
		anim.SetBool("walk", true);
	}

	void Update () {
		// setPath false means the agent is heading to point2. Coming within stoppingDistance of it
		// switches to the point1 leg, and reaching point1 switches back.
		if (!setPath && !attack) {
			nav.SetDestination (point2.position); 
			if (nav.remainingDistance <= nav.stoppingDistance) {
				setPath = true;
			}
		}else if (setPath && !attack){
			nav.SetDestination (point1.position);
			if (nav.remainingDistance <= nav.stoppingDistance) {
				setPath = false;
			}
		}else{
			nav.SetDestination(player.transform.position);
		}
	}

	/// <summary>
	/// Detect sends this by message name. player is only read once attack is true, so it is always
	/// set before the chase branch uses it.
	/// </summary>
	void detected(GameObject player){
		this.player = player;
		attack = true;
	}
}
