// Plays the engine's part for the Main scene: builds what the scene holds, then presses one key a line of input for a frame.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Program
{
	static T Make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void Main()
	{
		Canvas[] canvases = new[] { "MainMenu", "Levels", "Controls", "About" }.Select(n => Make<Canvas>(n)).ToArray();
		foreach (Canvas c in canvases.Skip(1))
			c.enabled = false;

		ScreenFader fader = Make<ScreenFader>("ScreenFader");
		fader.image = fader.gameObject.AddComponent<Image>();
		MainMenuDirector director = Make<MainMenuDirector>("MainMenuDirector");
		director.continueButton = Make<Button>("Continue");
		director.screenFader = fader;
		director.mainMenu = canvases[0];
		director.levels = canvases[1];
		director.controlsScreen = canvases[2];
		director.aboutMenu = canvases[3];

		MenuPicker menuPicker = Make<MenuPicker>("MenuPicker");
		menuPicker.mainMenuDirector = director;
		menuPicker.pointer = Make<Image>("Pointer");

		Button[] levelButtons = new[] { "Back", "Act1", "Act2", "Act3" }.Select(n => Make<Button>(n)).ToArray();
		Levels levels = Make<Levels>("Levels");
		levels.screenFader = fader;
		levels.buttons = levelButtons.Skip(1).ToArray();
		foreach (Button b in levels.buttons)
			b.interactable = false;
		LevelsPicker levelsPicker = Make<LevelsPicker>("LevelsPicker");
		levelsPicker.mainMenuDirector = director;
		levelsPicker.levels = levels;
		levelsPicker.levelButtons = levelButtons;

		Slider slider = Make<Slider>("Volume");
		slider.value = 0.5f;
		Make<OptionsController>("Options").slider = slider;
		Make<VolumeController>("VolumeController").slider = slider;

		bool quit = false;
		Application.quitting += () => quit = true;
		for (int i = 0; i < 100; i++)
			Engine.Frame();

		string line;
		while (!quit && (line = Console.ReadLine()) != null) {
			Input.Press(line.Trim());
			Engine.Frame();
			Console.WriteLine("canvas: " + canvases.First(c => c.enabled).gameObject.name
				+ " | level: " + EventSystem.current.currentSelectedGameObject?.name
				+ " | volume: " + AudioListener.volume.ToString("0.00")
				+ " | scene: " + (Application.loadedLevelName ?? "-"));
		}
	}
}
