// The Main scene's objects for the menu scripts, built and wired in code as the scene holds them.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MainScene
{
	/// <summary>Main menu, levels, controls and about; all but the main menu start disabled.</summary>
	public readonly Canvas[] canvases = new[] { "MainMenu", "Levels", "Controls", "About" }.Select(n => Make<Canvas>(n)).ToArray();
	public readonly ScreenFader fader = Make<ScreenFader>("ScreenFader");
	public readonly MainMenuDirector director = Make<MainMenuDirector>("MainMenuDirector");
	public readonly MenuPicker menuPicker = Make<MenuPicker>("MenuPicker");
	/// <summary>Back, then Act1 to Act3.</summary>
	public readonly Button[] levelButtons = new[] { "Back", "Act1", "Act2", "Act3" }.Select(n => Make<Button>(n)).ToArray();
	public readonly Levels levels = Make<Levels>("Levels");
	public readonly LevelsPicker levelsPicker = Make<LevelsPicker>("LevelsPicker");
	public readonly Slider slider = Make<Slider>("Volume");
	public readonly OptionsController options = Make<OptionsController>("Options");

	public MainScene()
	{
		foreach (Canvas c in canvases.Skip(1))
			c.enabled = false;
		fader.image = fader.gameObject.AddComponent<Image>();
		director.continueButton = Make<Button>("Continue");
		director.screenFader = fader;
		director.mainMenu = canvases[0];
		director.levels = canvases[1];
		director.controlsScreen = canvases[2];
		director.aboutMenu = canvases[3];
		menuPicker.mainMenuDirector = director;
		menuPicker.pointer = Make<Image>("Pointer");

		levels.screenFader = fader;
		levels.buttons = levelButtons.Skip(1).ToArray();
		foreach (Button b in levels.buttons)
			b.interactable = false;
		levelsPicker.mainMenuDirector = director;
		levelsPicker.levels = levels;
		levelsPicker.levelButtons = levelButtons;

		slider.value = 0.5f;
		options.slider = slider;
		Make<VolumeController>("VolumeController").slider = slider;
	}

	static T Make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}
}
