using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>The Main scene, built as the example builds it.</summary>
public class MenuTests : SceneTest
{
	MainScene scene;

	public MenuTests()
	{
		scene = new MainScene();
	}

	void Keys(params string[] keys)
	{
		foreach (string k in keys)
			Press(k);
	}

	[Fact]
	public void ContinueIsOnOnlyWithProgress()
	{
		Engine.Frame();
		Assert.False(scene.director.continueButton.interactable);
		Engine.Reset();
		PlayerPrefs.SetInt("LastLevelUnlocked", 1);
		scene = new MainScene();
		Engine.Frame();
		Assert.True(scene.director.continueButton.interactable);
	}

	[Fact]
	public void FaderFadesInThenHides()
	{
		Engine.Frame();
		Assert.Equal(1 - 0.8f * 0.02f, scene.fader.image.color.a, 4);
		Assert.True(scene.fader.image.enabled);
		Frames(70);
		Assert.Equal(0f, scene.fader.image.color.a);
		Assert.False(scene.fader.image.enabled);
	}

	[Fact]
	public void MenuPickerClampsAtBothEnds()
	{
		bool quit = false;
		Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		Keys("DownArrow", "DownArrow", "DownArrow", "DownArrow", "DownArrow");
		Assert.Equal(-200f, scene.menuPicker.pointer.transform.position.y);
		Keys("Return");
		Application.quitting -= onQuit;
		Assert.True(quit);
		Keys("UpArrow", "UpArrow", "UpArrow", "UpArrow", "UpArrow", "UpArrow");
		Assert.Equal(0f, scene.menuPicker.pointer.transform.position.y);
		Keys("Return");
		Frames(25);
		Assert.Equal("Act1", Application.loadedLevelName);
	}

	[Fact]
	public void NewGameWipesProgressAndLoadsAct1()
	{
		PlayerPrefs.SetInt("LastLevelUnlocked", 2);
		Frames(70);
		Keys("Return");
		Frames(70);
		Assert.Equal(0, PlayerPrefs.GetInt("LastLevelUnlocked"));
		Assert.Equal("Act1", Application.loadedLevelName);
		Assert.Equal(1f, scene.fader.image.color.a);
	}

	[Fact]
	public void ContinueOpensLevelSelect()
	{
		PlayerPrefs.SetInt("LastLevelUnlocked", 2);
		Frames(70);
		Keys("DownArrow", "Return");
		Frames(60);
		Assert.True(scene.canvases[1].enabled && !scene.canvases[0].enabled && scene.fader.image.enabled);
		Assert.InRange(scene.fader.image.color.a, 0.8f, 0.82f);
		Assert.Equal(new[] { true, true, false }, Array.ConvertAll(scene.levels.buttons, b => b.interactable));
		Assert.Equal(scene.levelButtons[0].gameObject, EventSystem.current.currentSelectedGameObject);
		scene.menuPicker.enabled = false;
		Keys("RightArrow", "Return");
		Assert.Equal(scene.levelButtons[1].gameObject, EventSystem.current.currentSelectedGameObject);
		Assert.Null(Application.loadedLevelName);
		Frames(51);
		Assert.Equal("Act1", Application.loadedLevelName);
	}

	[Fact]
	public void LevelsPickerStaysWithinUnlockedLevels()
	{
		PlayerPrefs.SetInt("LastLevelUnlocked", 2);
		scene.menuPicker.enabled = false;
		Keys("Return");
		Assert.Null(Application.loadedLevelName);
		Keys("RightArrow", "RightArrow", "RightArrow");
		Assert.Equal(scene.levelButtons[2].gameObject, EventSystem.current.currentSelectedGameObject);
		Keys("Return");
		Frames(51);
		Assert.Equal("Act2", Application.loadedLevelName);
		Keys("LeftArrow", "LeftArrow", "LeftArrow");
		Assert.Equal(scene.levelButtons[1].gameObject, EventSystem.current.currentSelectedGameObject);
	}

	[Fact]
	public void OptionsSetTheVolumeAndResetProgress()
	{
		Keys("DownArrow", "DownArrow", "Return", "RightArrow");
		Assert.True(scene.canvases[2].enabled && scene.fader.image.enabled);
		Assert.Equal(0.55f, AudioListener.volume, 4);
		Keys("LeftArrow", "LeftArrow");
		Assert.Equal(0.45f, AudioListener.volume, 4);
		PlayerPrefs.SetInt("LastLevelUnlocked", 3);
		scene.options.resetPlayerPrefs();
		Assert.Equal(0, PlayerPrefs.GetInt("LastLevelUnlocked"));
	}

	[Fact]
	public void AboutShowsAndBackReloadsMain()
	{
		Keys("DownArrow", "DownArrow", "DownArrow", "Return");
		Assert.True(scene.canvases[3].enabled && !scene.canvases[0].enabled && scene.fader.image.enabled);
		scene.director.mainMenuCanvas();
		Frames(51);
		Assert.Equal("Main", Application.loadedLevelName);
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

	[Fact]
	public void EscapeGoesBackToMain()
	{
		BackToMainMenu back = Make<BackToMainMenu>();
		back.screenFader = scene.fader;
		Frames(70);
		Assert.Null(Application.loadedLevelName);
		Keys("Escape");
		Assert.Null(Application.loadedLevelName);
		Frames(51);
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.True(scene.fader.image.enabled);
	}
}
