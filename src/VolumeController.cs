using UnityEngine;
using UnityEngine.UI;

public class VolumeController : MonoBehaviour {
public Slider slider;

// Update is called once per frame
void Update () {
	// normalizedValue maps any slider range onto 0-1, the range AudioListener.volume takes.
	AudioListener.volume = slider.normalizedValue;

}
}
