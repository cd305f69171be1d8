using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void ContinueIsOffWithoutProgress()
	{
		MainMenuDirector director = Make<MainMenuDirector>();
		director.continueButton = Make<Button>("Continue");
		Engine.Frame();
		Assert.False(director.continueButton.interactable);
	}

	[Fact]
	public void ButtonSoundPlaysEachClipOnItsMessage()
	{
		ButtonSound sound = Make<ButtonSound>();
		AudioSource source = sound.gameObject.AddComponent<AudioSource>();
		sound.mouseOverSound = new AudioClip();
		sound.mouseDownSound = new AudioClip();
		sound.SendMessage("OnMouseOver");
		sound.SendMessage("OnMouseDown");
		Assert.Equal(new[] { sound.mouseOverSound, sound.mouseDownSound }, source.oneShots);
	}
}
