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
}
