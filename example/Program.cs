// The start: does the engine's part for the game's scripts, on the engine's stand-in in
// stubs/UnityEngine. It builds the ride and the menu scenes in code, as the scenes would hold them,
// runs them on typed input and prints what happened.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads one command per line from standard input and prints a status line after each ride command;
/// the statics below hold the current ride's objects so that Step and Status can reach them between
/// commands.
/// </summary>
class Program
{
	/// <summary>
	/// Eleven textures named "0" to "9" and "blank", shared by the HUD and the menu scripts; Digits
	/// reads a drawn "blank" back as '.'.
	/// </summary>
	static Texture[] numberList = Enumerable.Range(0, 11).Select(i => new Texture2D { name = i < 10 ? i.ToString() : "blank" }).ToArray();

	static GameObject bike, rider, wheel, followCamera, roadsideCamera;

	static Transform[] roadTiles;

	static int frame;

	static void Main()
	{
		// With the invariant culture, float.TryParse reads "0.5" and the status numbers print with
		// '.' whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Screen.width = 640;
		Screen.height = 480;
		Ride();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string command = line.Trim();
			string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float horizontal = 0, vertical = 0;
			int frames = 1;
			if (command == "menu")
			{
				Menu();
				continue;
			}
			// Besides "menu", a line may be "esc" or three words H V N, as "-1 0.5 60": full left
			// steer and the vertical axis at half, for 60 frames. A zero or negative N runs no
			// frame but still prints the status.
			if (command != "esc" && !(words.Length == 3 && float.TryParse(words[0], out horizontal) && float.TryParse(words[1], out vertical) && int.TryParse(words[2], out frames)))
			{
				Console.Error.WriteLine($"skipped, not 'H V N', 'esc' or 'menu': {line}");
				continue;
			}
			// Playing again after the menu starts a new ride.
			if (!bike)
			{
				// bike reads false once Menu's Engine.Clear has destroyed it.
				Ride();
			}
			if (command == "esc")
			{
				// keysDown is emptied at the end of every Engine.Frame, and an "esc" line keeps
				// frames at 1, so escape counts for one frame; the axes keep their last values
				// through it.
				Input.keysDown.Add("escape");
			}
			else
			{
				Input.axes["Horizontal"] = horizontal;
				Input.axes["Vertical"] = vertical;
			}
			for (int i = 0; i < frames; i++)
			{
				Step();
			}
			Status();
		}
		// At the end of input a live ride is closed with the menu so its final scores print; after
		// a "menu" line the bike is already destroyed and the menu is not shown twice.
		if (bike)
		{
			Menu();
		}
	}

	static GameObject Place(string name, float x, float y, float z)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}

	static void Ride()
	{
		// Drops the menu or the last ride; Start on the first frame resets speed, crash, score,
		// lean and pause.
		Engine.Clear();
		bike = Place("Bike", 397, 40.07891f, 0);
		bike.tag = "Player";
		bike.AddComponent<MotoPhysics>();
		bike.AddComponent<MotoRotate>();
		bike.AddComponent<MotoScore>();
		bike.AddComponent<AudioSource>();
		bike.AddComponent<MotoSound>();
		// A prefab made with inScene false never runs itself; only copies made with Instantiate
		// join the scene.
		GameObject car = new GameObject("Car", false) { tag = "Car" };
		car.AddComponent<movecarforward>();
		spawncars traffic = bike.AddComponent<spawncars>();
		traffic.spawnHorizon = 100;
		traffic.spawnPrefabs = new[] { car };
		MyRoadManager road = Place("Road", 397, 40.07891f, 0).AddComponent<MyRoadManager>();
		roadTiles = Enumerable.Range(0, 10).Select(i => new GameObject("Road tile " + i).transform).ToArray();
		road.roadTiles = roadTiles;
		road.roadTileSize = 100;
		road.target = bike.transform;
		rider = new GameObject("Rider");
		rider.AddComponent<Animation>();
		rider.AddComponent<AnimationControl>().MotoBiasObj = bike.transform;
		wheel = new GameObject("Wheel");
		wheel.AddComponent<RotateWheels>();
		followCamera = Place("Camera", 397, 45, -10);
		followCamera.AddComponent<SmoothFollow>().target = bike.transform;
		roadsideCamera = Place("Roadside camera", 410, 45, 150);
		roadsideCamera.AddComponent<Rigidbody>();
		roadsideCamera.AddComponent<SmoothLookAt>().target = bike.transform;
		GameObject hud = new GameObject("HUD");
		hud.AddComponent<ShowScore>().numberList = numberList;
		hud.AddComponent<ShowTime>().numberList = numberList;
		hud.AddComponent<InGameMenu>();
	}

	// One frame, then the engine's physics: a car overlapping the bike hits it.
	static void Step()
	{
		// Time.deltaTime is 1/60 times the time scale, so a paused frame still runs every script
		// while MotoPhysics moves the bike by 0.
		Engine.Frame();
		frame++;
		Vector3 bikePosition = bike.transform.position;
		foreach (GameObject car in GameObject.FindGameObjectsWithTag("Car"))
		{
			// A car overlaps when within 1 across and 2 along: a bike at x 397, z 100 and a car at
			// 397.5, 101.5 hit. Each overlapping car sends its own message, and sends it again on
			// every frame it still overlaps.
			if (Mathf.Abs(car.transform.position.x - bikePosition.x) < 1 && Mathf.Abs(car.transform.position.z - bikePosition.z) < 2)
			{
				bike.SendMessage("OnCollisionEnter");
			}
		}
	}

	// Texture names in order, a blank cell as '.'.
	static string Digits(IEnumerable<(Rect rect, string texture)> draws)
	{
		return string.Concat(draws.Select(d => d.texture == "blank" ? "." : d.texture));
	}

	static float NearestAhead(IEnumerable<Transform> transforms)
	{
		// Gives the smallest z strictly ahead of the bike, or NaN when nothing is ahead, which
		// prints as "NaN".
		return transforms.Select(t => t.position.z).Where(z => z > bike.transform.position.z).DefaultIfEmpty(float.NaN).Min();
	}

	static void Status()
	{
		Vector3 position = bike.transform.position;
		GameObject[] cars = GameObject.FindGameObjectsWithTag("Car");
		// GUI.drawn holds only the last frame's draws; the first ten are the score because
		// ShowScore is added to the HUD before ShowTime and scripts run in that order.
		Console.WriteLine($"frame {frame} time {Time.time:0.00} | bike x {position.x:0.00} z {position.z:0.00} speed {MotoPhysics.Speed:0.00} crashed {MotoPhysics.crashed} pitch {bike.GetComponent<AudioSource>().pitch:0.00}"
			+ $" | pose {rider.GetComponent<Animation>().clip} ToGD {MotoRotate.ToGD:0.#} | score {MotoScore.playerScore} kept {KeepScore.gameScore}"
			+ $" | drawn score {Digits(GUI.drawn.Take(10))} time {Digits(GUI.drawn.Skip(10))} paused {InGameMenu.gamePaused}"
			+ $" | cars {cars.Length} next car z {NearestAhead(cars.Select(c => c.transform)):0.0} next tile z {NearestAhead(roadTiles):0}"
			+ $" | camera {followCamera.transform.position} y {followCamera.transform.eulerAngles.y:0.#} roadside camera {roadsideCamera.transform.eulerAngles} wheel x {wheel.transform.eulerAngles.x:0}");
	}

	static void Menu()
	{
		Engine.Clear();
		new GameObject("Background").AddComponent<DrawMenuBackground>().mainscreentex = new Texture2D { name = "background" };
		GameObject scores = new GameObject("Scores");
		scores.AddComponent<ShowMenuScore>().numberList = numberList;
		scores.AddComponent<ShowHighScore>().numberList = numberList;
		// A single frame runs Start and OnGUI once, and the menu is printed from that frame's
		// draws.
		Engine.Frame();
		frame++;
		List<(Rect rect, string texture)> drawn = GUI.drawn;
		// drawn[0] is the background, since its object was created first and the engine calls
		// OnGUI in scene order; drawn[1] is the first cell of the last score.
		Rect background = drawn[0].rect;
		Console.WriteLine($"menu | background {drawn[0].texture} at {background.x},{background.y} size {background.width}x{background.height}"
			+ $" | last score {Digits(drawn.Skip(1).Take(10))} from x {drawn[1].rect.x} | high score {Digits(drawn.Skip(11))} | HighScore saved {PlayerPrefs.GetInt("HighScore", 0)}");
	}
}
