// Plays the engine's part for the Main scene: builds what the scene holds, then presses one key a line of input for a frame and runs on for a second.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

static class Program
{
	static void Main()
	{
		MainScene scene = new MainScene();
		bool quit = false;
		Application.quitting += () => quit = true;
		for (int i = 0; i < 100; i++)
			Engine.Frame();

		string line;
		while (!quit && (line = Console.ReadLine()) != null) {
			Input.Press(line.Trim());
			for (int i = 0; i < 51; i++)
				Engine.Frame();
			Console.WriteLine("canvas: " + scene.canvases.First(c => c.enabled).gameObject.name
				+ " | level: " + EventSystem.current.currentSelectedGameObject?.name
				+ " | volume: " + AudioListener.volume.ToString("0.00")
				+ " | scene: " + (Application.loadedLevelName ?? "-"));
		}
	}
}
