using UnityEngine;

/// <summary>
/// A puzzle torch. Its first sendNum sends torchNumber to fp through setOrder, lights its Flame
/// child and plays its sound. reset re-arms it and stops the sound.
/// </summary>
public class wallTorch : MonoBehaviour {
	public int torchNumber;
	public GameObject fp;
	private bool clicked;
	void sendNum(){
		if (!clicked) {
			fp.SendMessage ("setOrder",torchNumber);
			transform.FindChild ("Flame").gameObject.SetActive (true);
			GetComponent<AudioSource>().Play();
			clicked = true;
				}	
	}

	void reset(){
		clicked = false;
		GetComponent<AudioSource>().Stop();
	}

}
