/*
 * Xunit tests, each building only the objects one script needs, running whole frames of 1/60 s
 * with Run and checking positions, static scores, clips and the texture names recorded in
 * GUI.drawn. Xunit makes a new instance for each test, so the constructor runs before every test
 * and resets the time scale, the axes and the statics the scripts share, while Engine.Clear drops
 * the last test's objects. Time.time, PlayerPrefs, KeepScore and spawncars.maxSpot carry over from
 * test to test. Run(60) is one second at time scale 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Builds the objects each job needs, as the scene would, and runs the real scripts through the
// engine stand-in's frame loop.
public class GameTests
{
	/// <summary>
	/// Digits 0 to 9, and an eleventh texture named ".", so that Drawn gives strings such as
	/// "2.........".
	/// </summary>
	static readonly Texture[] numbers = Enumerable.Range(0, 11).Select(i => new Texture2D { name = i < 10 ? i.ToString() : "." }).ToArray();

	/// <summary>
	/// The x positions a spawned car may take.
	/// </summary>
	static readonly float[] lanes = { 388.5f, 393, 397, 401, 404.5f };

	public GameTests()
	{
		Engine.Clear();
		Time.timeScale = 1;
		Input.axes.Clear();
		MotoScore.playerScore = 0;
		MotoPhysics.Zposition = 0;
		ShowTime.gameTime = 45;
	}

	static GameObject Place(string tag, float x, float z)
	{
		GameObject gameObject = new GameObject(tag) { tag = tag };
		gameObject.transform.position = new Vector3(x, 0, z);
		return gameObject;
	}

	static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
	}

	static string Drawn(int skip = 0, int take = 10)
	{
		return string.Concat(GUI.drawn.Skip(skip).Take(take).Select(d => d.texture));
	}

	static float[] Z(GameObject[] objects)
	{
		return objects.Select(o => o.transform.position.z).ToArray();
	}

	[Fact]
	public void RoadLaysTenTilesAndRecyclesTheOldestInTurn()
	{
		GameObject bike = Place("Player", 397, 0);
		MyRoadManager road = new GameObject("Road").AddComponent<MyRoadManager>();
		road.transform.position = new Vector3(397, 40, 0);
		road.roadTiles = Enumerable.Range(0, 10).Select(i => new GameObject("Tile").transform).ToArray();
		road.roadTileSize = 100;
		road.target = bike.transform;
		Run(1);
		Assert.Equal(Enumerable.Range(0, 10).Select(i => i * 100f), road.roadTiles.Select(t => t.position.z));
		Assert.All(road.roadTiles, t => Assert.Equal((397f, 40f), (t.position.x, t.position.y)));
		bike.transform.position = new Vector3(397, 0, 300);
		Run(1);
		// At 300 no tile moves yet; at 301, below, the tile at 0 is the first to jump ten tiles
		// ahead, to 1000.
		Assert.Equal(0, road.roadTiles[0].position.z);
		for (int i = 0; i < 10; i++)
		{
			// With i = 3, the bike at 601 sends tile 3 from 300 to 1300; at 1301 tile 0 goes round
			// again, from 1000 to 2000.
			bike.transform.position = new Vector3(397, 0, 301 + i * 100);
			Run(1);
			Assert.Equal(1000 + i * 100, road.roadTiles[i].position.z);
		}
		bike.transform.position = new Vector3(397, 0, 1301);
		Run(1);
		Assert.Equal(2000, road.roadTiles[0].position.z);
	}

	[Fact]
	public void TrafficSpawnsAfterTravelWithinTheHorizonInShrinkingSteps()
	{
		GameObject bike = Place("Player", 397, 0);
		GameObject car = new GameObject("Car", false) { tag = "Car" };
		car.AddComponent<movecarforward>();
		spawncars traffic = bike.AddComponent<spawncars>();
		traffic.spawnHorizon = 100;
		traffic.spawnPrefabs = new[] { car };
		Run(1);
		// Spacing is 99 this early on, so the first spawn needs more than 99 of travel.
		bike.transform.position = new Vector3(397, 0, 99);
		Run(1);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Car"));
		bike.transform.position = new Vector3(397, 0, 100);
		Run(1);
		GameObject[] cars = GameObject.FindGameObjectsWithTag("Car");
		Assert.InRange(cars.Length, 1, 2);
		// 299 is the bike's 100 plus the spacing of 99 plus the horizon of 100; one or two cars
		// may come at once.
		Assert.All(Z(cars), z => Assert.Equal(299, z));
		Assert.All(cars, c => Assert.Equal(40.07891f, c.transform.position.y));
		Assert.All(cars, c => Assert.Contains(c.transform.position.x, lanes));
		// The cars drive on to about z 302: at 200 the bike has travelled enough, but the front
		// car is still past the horizon.
		bike.transform.position = new Vector3(397, 0, 150);
		Run(60);
		bike.transform.position = new Vector3(397, 0, 200);
		Run(1);
		Assert.Equal(cars.Length, GameObject.FindGameObjectsWithTag("Car").Length);
		foreach ((float z, float spacing) in new[] { (2000f, 95f), (30000f, 50f) })
		{
			bike.transform.position = new Vector3(397, 0, z);
			Run(1);
			Assert.Equal(spacing, traffic.spawnDistance);
			// The same sum: at z 2000 a car appears at 2000 + 95 + 100 = 2195.
			Assert.Contains(z + spacing + 100, Z(GameObject.FindGameObjectsWithTag("Car")));
		}
	}

	[Fact]
	public void CarsDriveInTheirLaneScoreOnceEachWayAndGoFarBehind()
	{
		GameObject bike = Place("Player", 397, 0);
		GameObject[] cars = new[] { 393f, 401, 397 }.Select(x => Place("Car", x, 100)).ToArray();
		movecarforward[] drivers = cars.Select(c => c.AddComponent<movecarforward>()).ToArray();
		spawncars.maxSpot = 0;
		Run(60);
		// After one second the cars have moved 3.15, 2.85 and 3, by lane, and maxSpot holds the
		// farthest z, 103.15.
		Assert.Equal(new[] { 103.15, 102.85, 103 }, Z(cars).Select(z => System.Math.Round(z, 2)));
		Assert.Equal(103.15f, spawncars.maxSpot, 2);
		Object.Destroy(cars[0]);
		Object.Destroy(cars[2]);
		// Beside the car in lane 401 (4 across) scores 50 once; 6 past it, 50 more once.
		foreach ((float z, int score) in new[] { (0f, 0), (103f, 50), (104f, 50), (110f, 100), (120f, 100) })
		{
			bike.transform.position = new Vector3(397, 0, z);
			Run(1);
			Assert.Equal(score, MotoScore.playerScore);
		}
		MotoPhysics.Zposition = 302;
		Run(1);
		// A destroyed object reads false: the car at about 102.85 stays while the bike's z is 302
		// and is gone at 304.
		Assert.True(cars[1]);
		MotoPhysics.Zposition = 304;
		Run(1);
		Assert.False(cars[1]);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Car"));
	}

	[Fact]
	public void BikeSpeedsUpToTopSpeedSteersAndStopsOnACrash()
	{
		GameObject bike = Place("Player", 397, 0);
		bike.AddComponent<MotoPhysics>();
		Run(240);
		Assert.Equal(MotoPhysics.TopSpeed, MotoPhysics.Speed);
		Assert.Equal(30, MotoPhysics.Speed);
		// 45 to reach TopSpeed in 3 s, then 30 a second.
		Assert.Equal(75, bike.transform.position.z, 0);
		Input.axes["Horizontal"] = -1;
		Run(60);
		// One second at full left steer moves the bike 10 across, from 397 to 387, while a speed
		// of 30 adds 30 to z.
		Assert.Equal(387, bike.transform.position.x, 2);
		Assert.Equal(105, bike.transform.position.z, 0);
		Assert.Equal(bike.transform.position.z, MotoPhysics.Zposition);
		bike.SendMessage("OnCollisionEnter");
		Vector3 crashedAt = bike.transform.position;
		Run(60);
		Assert.True(MotoPhysics.crashed);
		// After the crash, neither the speed nor the position changes for 60 frames.
		Assert.Equal((0f, crashedAt), (MotoPhysics.Speed, bike.transform.position));
	}

	[Fact]
	public void EnginePitchFollowsSpeedAndHoldsAfterACrash()
	{
		GameObject bike = Place("Player", 397, 0);
		AudioSource audio = bike.AddComponent<AudioSource>();
		bike.AddComponent<MotoSound>();
		bike.AddComponent<MotoPhysics>();
		Run(1);
		// MotoSound is added before MotoPhysics, so each frame it reads the speed left by the
		// previous frame; on the first frame that is 0.
		Assert.Equal(1.5f, audio.pitch);
		Run(200);
		// 200 frames is over 3 s, past the 3 s that TopSpeed 30 takes at 10 a second.
		Assert.Equal(2.5f, audio.pitch);
		bike.SendMessage("OnCollisionEnter");
		Run(10);
		Assert.Equal(2.5f, audio.pitch);
	}

	[Fact]
	public void RiderLeansAndStuntsWithTheAxes()
	{
		GameObject bike = Place("Player", 397, 0);
		bike.AddComponent<MotoRotate>();
		GameObject rider = new GameObject("Rider");
		Animation animation = rider.AddComponent<Animation>();
		rider.AddComponent<AnimationControl>().MotoBiasObj = bike.transform;
		// The bike is in the scene before the rider, so MotoRotate sets the lean before
		// AnimationControl reads it in the same frame: full left gives z 30 and L3, and a down
		// axis gives a ToGD of 0, not -20.
		foreach ((float h, float v, string clip, float wheelie) in new[] { (-1f, 0f, "L3", 0f), (1f, 0f, "R3", 0f), (0f, -1f, "idle", 0f), (1f, 1f, "Stunt", 20f) })
		{
			Input.axes["Horizontal"] = h;
			Input.axes["Vertical"] = v;
			Run(1);
			Assert.Equal((clip, wheelie), (animation.clip, MotoRotate.ToGD));
		}
	}

	[Fact]
	public void RiderPoseFollowsTheLeanAtItsBounds()
	{
		Transform lean = new GameObject("Bike").transform;
		GameObject rider = new GameObject("Rider");
		Animation animation = rider.AddComponent<Animation>();
		rider.AddComponent<AnimationControl>().MotoBiasObj = lean;
		// Angles on both sides of each bound: left poses from 5, 10 and 20, right poses from 355,
		// 350 and 340, and a wheelie over 3 shows Stunt.
		var poses = new[] { (0f, 0f, "idle"), (4.9f, 0f, "idle"), (5f, 0f, "L1"), (10f, 0f, "L2"), (20f, 0f, "L3"), (99f, 0f, "L3"), (355.1f, 0f, "idle"), (355f, 0f, "R1"), (350f, 0f, "R2"), (340f, 0f, "R3"), (261f, 0f, "R3"), (30f, 3f, "L3"), (30f, 3.1f, "Stunt") };
		foreach ((float z, float wheelie, string clip) in poses)
		{
			lean.rotation = Quaternion.Euler(0, 0, z);
			MotoRotate.ToGD = wheelie;
			Run(1);
			// z is in the compared pair so that a failure names the angle.
			Assert.Equal((z, clip), (z, animation.clip));
		}
	}

	[Fact]
	public void ScoreCountsUpInStepsNeverPastItAndHoldsWhilePaused()
	{
		GameObject bike = Place("Player", 397, 0);
		bike.AddComponent<MotoScore>();
		Place("Car", 401, 0).AddComponent<movecarforward>();
		GameObject hud = new GameObject("HUD");
		hud.AddComponent<ShowScore>().numberList = numbers;
		hud.AddComponent<InGameMenu>();
		Run(1);
		bike.transform.position = new Vector3(397, 0, 10);
		Run(2);
		Assert.Equal(100, KeepScore.gameScore);
		Assert.Equal("2.........", Drawn());
		int shown = 2;
		// Each row sets the score that far above the shown one and expects one frame to add the
		// step: a gap of 20001 adds 100, and a gap of 1000 adds 1.
		foreach ((int gap, int step) in new[] { (20000001, 100000), (2000001, 10000), (200001, 1000), (20001, 100), (2001, 10), (1000, 1), (1, 1) })
		{
			MotoScore.playerScore = shown + gap;
			Run(1);
			shown += step;
			Assert.Equal(shown.ToString(), Drawn().TrimEnd('.'));
		}
		// A score below the shown one is drawn at once, with no counting down.
		MotoScore.playerScore = 7;
		Run(1);
		Assert.Equal("7.........", Drawn());
		MotoScore.playerScore = 20;
		// Escape pauses, the next frame leaves Time.time where it was, and 7 stays drawn; escape
		// again resumes, and those two frames bring the shown score from 7 to 9.
		foreach ((int paused, string drawn) in new[] { (1, "7"), (0, "9") })
		{
			Input.keysDown.Add("escape");
			Run(1);
			float time = Time.time;
			Run(1);
			Assert.Equal((paused, 1 - paused), (InGameMenu.gamePaused, Time.timeScale));
			Assert.Equal(paused == 1, time == Time.time);
			Assert.Equal(drawn, Drawn().TrimEnd('.'));
		}
	}

	[Fact]
	public void TimeCountsUpOneADrawAndSnapsDown()
	{
		new GameObject("HUD").AddComponent<ShowTime>().numberList = numbers;
		Run(1);
		Assert.Equal("45.", Drawn(0, 3));
		ShowTime.gameTime = 47;
		// The shown time climbs one a frame from 45 toward 47 and then stays; a lower time, 9, is
		// drawn at once.
		foreach (string drawn in new[] { "46.", "47.", "47.", })
		{
			Run(1);
			Assert.Equal(drawn, Drawn(0, 3));
		}
		ShowTime.gameTime = 9;
		Run(1);
		Assert.Equal("9..", Drawn(0, 3));
	}

	[Fact]
	public void HighScoreKeepsTheBestAndDrawsIt()
	{
		foreach ((int stored, int best) in new[] { (500, 700), (900, 900) })
		{
			// Cleared inside the loop because the constructor runs only once per test; a stored
			// 500 gives way to 700, while 900 stays.
			Engine.Clear();
			PlayerPrefs.SetInt("HighScore", stored);
			KeepScore.gameScore = 700;
			new GameObject("Menu").AddComponent<ShowHighScore>().numberList = numbers;
			Run(1);
			Assert.Equal(best, PlayerPrefs.GetInt("HighScore", 0));
			Assert.Equal(best + ".......", Drawn());
		}
	}

	[Fact]
	public void MenuCentresTheLastScoreOverTheBackground()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<DrawMenuBackground>().mainscreentex = new Texture2D { name = "background" };
		menu.AddComponent<ShowMenuScore>().numberList = numbers;
		KeepScore.gameScore = 1234;
		Run(1);
		Assert.Equal((new Rect(0, 0, 640, 480), "background"), GUI.drawn[0]);
		Assert.Equal("1234......", Drawn(1));
		// Ten cells 40 apart from x 240; the first cell stays at 240 for 123 too, so the place
		// does not change with the digit count.
		Assert.Equal(Enumerable.Range(0, 10).Select(i => 240f + 40 * i), GUI.drawn.Skip(1).Select(d => d.rect.x));
		KeepScore.gameScore = 123;
		Run(1);
		Assert.Equal(240, GUI.drawn[1].rect.x);
	}

	[Fact]
	public void CamerasFollowAndLookAtTheBike()
	{
		GameObject bike = Place("Player", 10, 0);
		GameObject follow = Place("Camera", 0, -10);
		follow.AddComponent<SmoothFollow>().target = bike.transform;
		GameObject still = Place("Camera", 1, 2);
		still.AddComponent<SmoothFollow>();
		GameObject roadside = Place("Camera", 0, 0);
		Rigidbody rigidbody = roadside.AddComponent<Rigidbody>();
		SmoothLookAt look = roadside.AddComponent<SmoothLookAt>();
		look.target = bike.transform;
		Run(1);
		Assert.True(rigidbody.freezeRotation);
		// The bike is 90 degrees round from the camera; the first smoothed frame turns 9, and
		// unsmoothed it snaps to 90.
		Assert.Equal(9, roadside.transform.eulerAngles.y, 3);
		look.smooth = false;
		Run(1);
		Assert.Equal(new Vector3(0, 90, 0), roadside.transform.eulerAngles);
		Run(600);
		// The follow camera settles 5 above and 10 behind the bike and looks down at atan(5/10),
		// 26.57 degrees; the camera without a target stays where it was placed.
		Assert.Equal("(10, 5, -10)", follow.transform.position.ToString());
		Assert.Equal((26.57, 0), (System.Math.Round(follow.transform.eulerAngles.x, 2), follow.transform.eulerAngles.y));
		Assert.Equal(new Vector3(1, 0, 2), still.transform.position);
	}

	[Fact]
	public void WheelTurnsThirtyDegreesAFrame()
	{
		GameObject wheel = new GameObject("Wheel");
		wheel.AddComponent<RotateWheels>();
		Run(2);
		Assert.Equal(60, wheel.transform.eulerAngles.x);
	}
}
