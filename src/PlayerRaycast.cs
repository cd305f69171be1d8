/*
 * Casts a ray from rayOrigin up to length every frame. The tag of what it hits picks a GUIMessages
 * prompt, and a Fire1 press sends Pick to pickAble objects or sendNum to torches and buttons.
 */
using UnityEngine;

public class PlayerRaycast : MonoBehaviour {
	public Transform rayOrigin;
	public GameObject gui;
	public float length;
	public Lever3Logic lv;

	// Use this for initialization
	void Start () {
		// GameObject.Find returns null when DevLight is absent, and the catch absorbs the
		// resulting exception.
		try{
			GameObject.Find ("DevLight").SetActive(false);}
		catch{
		}
	}
	
	void Update () {
		RaycastHit hit;
		if (Physics.Raycast (rayOrigin.position, rayOrigin.forward, out hit, length)) {
			if(hit.collider.tag == "pickAble"){
				gui.SendMessage("pickAble");   
			}
			else if (hit.collider.tag == "torches"){
				gui.SendMessage("lightUp");
			}
			else if (hit.collider.tag == "buttons"){
				gui.SendMessage("buttons");
			}else{
				gui.SendMessage("stopRendering");
			}

			if (hit.collider.tag == "pickAble" && Input.GetButtonDown ("Fire1")) {
				// Pick receives the hit object itself as its argument.
				hit.collider.gameObject.SendMessage("Pick", hit.collider.gameObject);
			} else if (hit.collider.tag == "torches" && Input.GetButtonDown ("Fire1")) {
				hit.collider.SendMessage("sendNum");
			} else if (hit.collider.tag == "buttons" && Input.GetButtonDown ("Fire1")) {
				hit.collider.SendMessage("sendNum");
					}
				} else {
			gui.SendMessage("stopRendering");
		}
		// On a miss, hit stays default with a null collider, which is what the null check guards.
		// Hitting Teleport hands control to Lever3Logic.
		if (hit.collider != null && hit.collider.tag == "Teleport") {
			lv.teleportEnabled();
				}
	}
}
