/*
 * Fades a full-screen black Image by changing its alpha. The scene starts opaque and fades in.
 * fadeOutScreen darkens to full black, fadeOutHalf to 0.8, and fadeInScreen fades back toward
 * clear.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenFader : MonoBehaviour {

	public Image image;
	public float fadeSpeed = 0.8f;
	private float alpha;
	private bool fadeIn, fadeOut;
	private float max;

	// Use this for initialization
	void Start () {
		alpha = 1.0f;
		fadeIn = true;
	}
	
	// Update is called once per frame
	void Update () {
		 
		if (fadeOut)
		{
			fadeScreen(1);
			// alpha can pass 0.8 slightly for the half fade, since only Clamp01 bounds it.
			if (alpha >= max)
			{
				fadeOut = false;
			}
		}
		
		if (fadeIn)
		{
			fadeScreen(-1);
			// The exact comparison works because Clamp01 pins alpha to 0. The image is then
			// disabled so it stops covering the screen.
			if (alpha == 0.0f)
			{
				fadeIn = false;
				image.enabled = false;
			}
		}
	}
	
	public void fadeScreen(int fadeType)
	{
		// Example: with a fadeSpeed of 0.8, alpha goes from 1 to 0 in 1.25 seconds.
		alpha += fadeSpeed * fadeType * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		image.color = new Color(0, 0, 0, alpha);
	}
	
	public void fadeOutScreen()
	{
		max = 1f;
		image.enabled = true;
		fadeOut = true;
	}
	
	public void fadeOutHalf()
	{
		max = 0.8f;
		image.enabled = true;
		fadeOut = true;
	}
		
	public void fadeInScreen()
	{
		fadeIn = true;
	}
}
