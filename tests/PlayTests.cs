using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

/// <summary>Act1 to Act3: the player with its view and ray, the prompt canvas and a fader, as the play scenes hold them.</summary>
public class PlayTests : SceneTest
{
	GameObject player;
	Transform view;
	GameObject torche;
	PlayerRaycast ray;
	GUIMessages messages;
	Text prompt;
	RawImage papiros;
	ScreenFader fader;

	public PlayTests()
	{
		player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<CharacterController>();
		player.AddComponent<FirstPersonController>();
		player.AddComponent<Inventory>();
		view = new GameObject("FirstPersonCharacter").transform;
		view.parent = player.transform;
		torche = new GameObject("torche");
		torche.transform.parent = view;
		torche.SetActive(false);
		Transform canvas = new GameObject("Canvas").transform;
		messages = Make<GUIMessages>("GUIMessages");
		messages.transform.parent = canvas;
		prompt = messages.gameObject.AddComponent<Text>();
		papiros = Make<RawImage>("Papiros");
		papiros.transform.parent = canvas;
		messages.img = papiros.gameObject;
		messages.koukou = Make<RawImage>("koukou").gameObject;
		messages.crossHair = new GameObject("CrossHair");
		ray = player.AddComponent<PlayerRaycast>();
		ray.rayOrigin = view;
		ray.gui = messages.gameObject;
		ray.length = 3;
		fader = Make<ScreenFader>("ScreenFader");
		fader.image = fader.gameObject.AddComponent<Image>();
	}

	/// <summary>Turns the view to the target from 2 units before it, with a left click when asked, for one frame.</summary>
	void Aim(Component target, bool click = false, float frame = 0.02f)
	{
		view.position = target.transform.position - new Vector3(0, 0, 2);
		if (click)
			Input.Press("Fire1");
		Engine.Frame(frame);
	}

	bool Moves { get { return player.GetComponent<CharacterController>().enabled || player.GetComponent<FirstPersonController>().enabled; } }

	[Fact]
	public void StoryPanelFreezesThePlayerUntilReturn()
	{
		Make<FirstPuzzle>().pl = player;
		brains story = Make<brains>();
		story.pl = player;
		story.paparas = Make<RawImage>().gameObject;
		story.story = Make<Text>().gameObject;
		story.button = Make<Button>().gameObject;
		Text buttonText = story.button.AddComponent<Text>();
		Cursor.visible = false;
		Engine.Frame();
		Assert.False(Moves);
		Assert.True(Cursor.visible);
		Press("Return");
		Assert.True(player.GetComponent<CharacterController>().enabled && player.GetComponent<FirstPersonController>().enabled);
		Assert.False(story.paparas.GetComponent<RawImage>().enabled || story.story.GetComponent<Text>().enabled || buttonText.enabled || story.button.GetComponent<Button>().enabled);
	}

	[Fact]
	public void LookingAtATaggedObjectPromptsAndAnythingElseHides()
	{
		GameObject devLight = new GameObject("DevLight");
		Collider thing = Solid("Thing", "Untagged", new Vector3(0, 0, 2));
		Engine.Frame();
		Assert.False(devLight.activeSelf);
		Assert.False(prompt.enabled || papiros.enabled || messages.crossHair.active || messages.koukou.GetComponent<RawImage>().enabled);
		foreach (var (tag, text) in new[] { ("pickAble", "Left click to pick up!"), ("torches", "Left click to light up!"), ("buttons", "Left click press it!") }) {
			thing.gameObject.tag = tag;
			Engine.Frame();
			Assert.Equal(text, prompt.text);
			Assert.True(prompt.enabled && papiros.enabled && messages.crossHair.active);
		}
	}

	[Fact]
	public void PickingUpTheTorch()
	{
		Collider pickup = Solid("Torch", "pickAble", new Vector3(0, 0, 2));
		pickup.gameObject.AddComponent<Torch>();
		Engine.Frame();
		// A frame shorter than a physics step.
		Aim(pickup, true, 0.01f);
		Assert.True(torche.activeSelf);
		Assert.False(pickup.gameObject);
		Assert.True((bool)typeof(Inventory).GetField("torch", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(player.GetComponent<Inventory>()));
	}

	FirstPuzzle TorchPuzzle()
	{
		FirstPuzzle puzzle = Make<FirstPuzzle>("Puzzle");
		puzzle.pl = player;
		puzzle.statues = new[] { new GameObject("Statue"), new GameObject("Door") };
		puzzle.statues[1].AddComponent<AudioSource>();
		puzzle.statues[1].SetActive(false);
		puzzle.doorSound = new AudioClip();
		puzzle.torches = Enumerable.Range(0, 6).Select(i => {
			wallTorch torch = Solid("Torch" + i, "torches", new Vector3(3 * i, 0, 5)).gameObject.AddComponent<wallTorch>();
			torch.gameObject.AddComponent<AudioSource>();
			torch.torchNumber = i;
			torch.fp = puzzle.gameObject;
			GameObject flame = new GameObject("Flame");
			flame.transform.parent = torch.transform;
			flame.SetActive(false);
			return torch.gameObject;
		}).ToArray();
		Engine.Frame();
		return puzzle;
	}

	void Click(IEnumerable<GameObject> targets)
	{
		foreach (GameObject target in targets)
			Aim(target.GetComponent<Collider>(), true);
	}

	void Light(FirstPuzzle puzzle, params int[] order) { Click(order.Select(i => puzzle.torches[i])); }

	static bool Lit(GameObject torch) { return torch.transform.FindChild("Flame").gameObject.activeSelf; }

	[Fact]
	public void TorchesLitInOrderOpenTheDoorOnce()
	{
		FirstPuzzle puzzle = TorchPuzzle();
		Light(puzzle, 0, 1, 2, 3, 4, 5);
		Frames(5);
		Assert.True(puzzle.torches.All(t => Lit(t) && t.GetComponent<AudioSource>().isPlaying));
		Assert.True(!puzzle.statues[0].activeSelf && puzzle.statues[1].activeSelf);
		Assert.Equal(new[] { puzzle.doorSound }, puzzle.statues[1].GetComponent<AudioSource>().oneShots);
	}

	[Fact]
	public void WrongTorchOrderPutsThemOutAndCountsAgain()
	{
		FirstPuzzle puzzle = TorchPuzzle();
		Light(puzzle, 1, 0, 2, 3, 4, 5);
		Assert.True(puzzle.torches.All(t => !Lit(t) && !t.GetComponent<AudioSource>().isPlaying));
		Assert.True(puzzle.statues[0].activeSelf);
		Light(puzzle, 0, 0, 1, 2, 3, 4, 5);
		Assert.True(puzzle.statues[1].activeSelf);
	}

	Lever3Logic Room()
	{
		Lever3Logic lever = Make<Lever3Logic>("Room");
		lever.gameObject.AddComponent<AudioSource>();
		lever.screenFader = fader;
		lever.player = player;
		return lever;
	}

	Lever3Logic ButtonPuzzle()
	{
		Lever3Logic lever = Room();
		MovingWalls walls = lever.gameObject.AddComponent<MovingWalls>();
		walls.walls = Enumerable.Range(0, 4).Select(i => Make<Rigidbody>("Wall" + i).transform).ToArray();
		lever.wallSoundSource = Make<AudioSource>("WallSound").gameObject;
		lever.wallSoundSource.GetComponent<AudioSource>().Play();
		lever.cylinder = new GameObject("Cylinder");
		lever.cylinder.SetActive(false);
		lever.buttons = Enumerable.Range(1, 6).Select(n => {
			numSystem button = Solid("Button" + n, "buttons", new Vector3(3 * n, 0, 5)).gameObject.AddComponent<numSystem>();
			button.number = n;
			return button.gameObject;
		}).ToArray();
		Engine.Frame();
		return lever;
	}

	void PressButtons(Lever3Logic lever, params int[] numbers) { Click(numbers.Select(n => lever.buttons[n - 1])); }

	[Fact]
	public void ButtonsPressedInOrderStopTheWalls()
	{
		Lever3Logic lever = ButtonPuzzle();
		MovingWalls walls = lever.GetComponent<MovingWalls>();
		Assert.True(lever.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(new[] { -0.1f, -0.1f, 0.1f, 0.1f }, walls.walls.Select(w => MathF.Round(w.position.z, 4)));
		PressButtons(lever, 3, 5, 1, 4, 6);
		Assert.Equal(3 * 3 - 0.5f, lever.buttons[2].transform.position.x);
		PressButtons(lever, 2);
		Assert.False(walls.enabled || lever.wallSoundSource.GetComponent<AudioSource>().isPlaying);
		Assert.True(lever.cylinder.activeSelf);
		PressButtons(lever, 1, 1);
		Assert.Equal(3 * 1 - 0.5f, lever.buttons[0].transform.position.x);
	}

	[Fact]
	public void WrongButtonOrderPutsThemBackAndCountsAgain()
	{
		Lever3Logic lever = ButtonPuzzle();
		PressButtons(lever, 3, 5, 1, 4, 2, 6);
		Assert.True(lever.buttons.All(b => b.transform.position.x == 3 * b.GetComponent<numSystem>().number));
		Assert.False(lever.cylinder.activeSelf);
		PressButtons(lever, 3, 3, 5, 1, 4, 6, 2);
		Assert.True(lever.cylinder.activeSelf);
	}

	[Fact]
	public void TeleportEndsTheGame()
	{
		Lever3Logic lever = Room();
		lever.paparas = Make<RawImage>().gameObject;
		lever.text = Make<Text>().gameObject;
		lever.paparas.GetComponent<RawImage>().enabled = lever.text.GetComponent<Text>().enabled = false;
		Collider portal = Solid("Teleport", "Teleport", new Vector3(0, 0, 2));
		ray.lv = lever;
		PlayerPrefs.SetInt("LastLevelUnlocked", 1);
		Aim(portal);
		Assert.True(lever.paparas.GetComponent<RawImage>().enabled && lever.text.GetComponent<Text>().enabled);
		Assert.EndsWith("Press Enter key to Continue!", lever.text.GetComponent<Text>().text);
		Assert.False(Moves || ray.enabled || prompt.enabled || papiros.enabled);
		Press("Return");
		Assert.Equal(3, PlayerPrefs.GetInt("LastLevelUnlocked"));
		Assert.Null(Application.loadedLevelName);
		Frames(51);
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.True(fader.image.enabled);
		PlayerPrefs.SetInt("LastLevelUnlocked", 4);
		Press("Return");
		Assert.Equal(4, PlayerPrefs.GetInt("LastLevelUnlocked"));
	}

	[Fact]
	public void SceneExitRaisesProgressButNeverLowersIt()
	{
		ChangeScene exit = Make<ChangeScene>("Exit");
		exit.screenFader = fader;
		exit.scene = "Act2";
		exit.SendMessage("OnTriggerEnter", Solid("Rock", "Untagged", new Vector3()));
		Assert.Null(Application.loadedLevelName);
		foreach (var (scene, before, after) in new[] { ("Act2", 1, 2), ("Act3", 1, 3), ("Act2", 3, 3), ("Act3", 4, 4), ("Act1", 1, 1) }) {
			exit.scene = scene;
			PlayerPrefs.SetInt("LastLevelUnlocked", before);
			exit.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
			Assert.Equal(after, PlayerPrefs.GetInt("LastLevelUnlocked"));
			Assert.NotEqual(scene, Application.loadedLevelName);
			Frames(51);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Assert.True(fader.image.enabled);
	}

	[Fact]
	public void CrashingIntoTheTrapLoadsScene1()
	{
		Crashed trap = Make<Crashed>();
		trap.SendMessage("OnTriggerEnter", Solid("Rock", "Untagged", new Vector3()));
		Assert.Equal(-1, Application.loadedLevel);
		trap.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EnemyRayCatchesOnlyANearPlayerOnItsLayer()
	{
		Make<EnRay>("Enemy").transform.position = new Vector3(0, 0, -2);
		Engine.Frame();
		player.GetComponent<CharacterController>().enabled = true;
		player.transform.position = new Vector3(0, 0, -0.8f);
		Engine.Frame();
		Assert.Equal(-1, Application.loadedLevel);
		player.layer = LayerMask.NameToLayer("player");
		player.transform.position = new Vector3(0, 0, 0.5f);
		Engine.Frame();
		Assert.Equal(-1, Application.loadedLevel);
		player.transform.position = new Vector3(0, 0, -0.8f);
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}
}
