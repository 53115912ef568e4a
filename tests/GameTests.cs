/*
 * Drives the scenes built by Scenes.Register through the stub engine one 0.02-second frame at a
 * time, and checks what the game leaves: the loaded scene, the controls of the last OnGUI pass,
 * object positions, logged sounds and the scripts' shared statics. The constructor resets those
 * statics and a temporary PlayerPrefs file, as every test runs in one process. Helpers click
 * controls at the rects they were last drawn in, hold Escape for one frame, and make collisions by
 * moving spawned copies onto the car.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// One file in the temp folder, shared by every test and deleted before each.
	/// </summary>
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "cargame-tests-prefs.txt");

	// Each test starts as a fresh run of the program would, with its own PlayerPrefs file.
	public GameTests()
	{
		File.Delete(prefs);
		// PrefsFile also drops the cached values, so the next read finds no file and starts empty.
		EngineHost.PrefsFile(prefs);
		Scenes.Register();
		// Statics outlive scene loads and tests alike, so each one these tests read or change is
		// set back here.
		ScrollingScriptFull.score = ScrollingScriptFull.bonus = 0;
		ScrollingScriptFull.pause = HealthScript.Shield = EngineHost.quit = pause.pauseEnabled = Accelerometer.Back = false;
		HealthScript.hp = 1;
		GenerateShield.ShieldprefabRate = 10;
		MoveScript.lastBoostedBand = 0;
		Time.timeScale = 1;
		Input.acceleration = Vector3.zero;
		// Input.axes is static too; an axis left at 1 by another test would steer the car.
		EngineHost.Axis("Horizontal", 0);
		EngineHost.log.Clear();
	}

	static void Frames(int n) { for (int i = 0; i < n; i++) EngineHost.Frame(); }
	static bool Shows(string text) { return EngineHost.controls.Any(c => c.text == text); }
	static GameObject Find(string name) { return EngineHost.Objects.FirstOrDefault(g => g.name == name); }
	static Vector3 At(string name) { return Find(name).transform.position; }

	// The text drawn just after a caption, such as the number under "Total Score".
	static string After(string caption)
	{
		// Throws if the caption is not drawn or is the last control.
		return EngineHost.controls.SkipWhile(c => c.text != caption).Skip(1).First().text;
	}

	static void Click(string text)
	{
		Rect r = EngineHost.controls.First(c => c.text == text).rect;
		// A control with rect (10, 20, 100, 40) is clicked at (60, 40); the frame then run lets
		// that frame's OnGUI answer the click.
		EngineHost.Click(r.x + r.width / 2, r.y + r.height / 2);
		EngineHost.Frame();
	}

	static void Press()
	{
		EngineHost.Press(KeyCode.Escape);
		EngineHost.Frame();
	}

	// From the menu into Scene1, then on until the spawners' first copies are on the road.
	static void Play(int frames)
	{
		EngineHost.Load("Menu");
		// One menu frame runs Start and then OnGUI, which records the buttons that Click looks up.
		Frames(1);
		// The click's frame asks for Scene1, which loads at its end, so frames counts frames in
		// Scene1.
		Click("play");
		Frames(frames);
	}

	// Puts a spawned copy onto the car, as if it had driven into it.
	static void Touch(string name)
	{
		// Equal centres overlap for any boxes of positive size, so the next physics step sends
		// OnCollisionEnter2D to both objects unless the pair was already touching.
		Find(name + "(Clone)").transform.position = At("Car");
		Frames(1);
	}

	static void Crash(int score, int coins)
	{
		Play(52);
		ScrollingScriptFull.score = score;
		ScrollingScriptFull.bonus = coins;
		Touch("EnemyCar");
		// 205 frames: the crash test below sees Scene1 still after 195 frames and GameOver after
		// 10 more.
		Frames(205);
	}

	[Fact]
	public void SplashCountsUpThenOpensMenuAtFrame130()
	{
		EngineHost.Load("Splash");
		Frames(5);
		Assert.True(Shows("Loading: 5..."));
		Frames(124);
		Assert.Equal("Splash", EngineHost.scene);
		Frames(1);
		Assert.Equal("Menu", EngineHost.scene);
	}

	[Fact]
	public void MenuButtonsAndEscape()
	{
		Play(0);
		Assert.Equal("Scene1", EngineHost.scene);
		EngineHost.Load("Menu");
		Frames(1);
		Click("score");
		Assert.Equal("highScore", EngineHost.scene);
		EngineHost.Load("Menu");
		Frames(1);
		Click("exit");
		Assert.True(EngineHost.quit);
		EngineHost.quit = false;
		Press();
		Assert.True(EngineHost.quit);
	}

	[Fact]
	public void AxisMovesTheCarUpToTheRoadsEdgeAndTiltMovesItSideways()
	{
		Play(1);
		EngineHost.Axis("Horizontal", 1);
		Frames(3);
		Assert.InRange(At("Car").x, 0.1f, 3.6f);
		Frames(30);
		Assert.Equal(3.6f, At("Car").x);
		EngineHost.Axis("Horizontal", -1);
		Frames(60);
		Assert.Equal(-3.6f, At("Car").x);
		EngineHost.Axis("Horizontal", 0);
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Frames(10);
		// The assert reads as 13 units a second per unit of tilt: 10 × 13 × 0.5 × 0.02 = 1.3,
		// taking the car from -3.6 to -2.3.
		Assert.Equal(-3.6f + 10 * 13 * 0.5f * 0.02f, At("Car").x, 3);
	}

	[Fact]
	public void ScoreRisesEachFrameSpeedFollowsItAndTheRoadLoops()
	{
		Play(1);
		int score = ScrollingScriptFull.score;
		Frames(10);
		Assert.Equal(score + 10, ScrollingScriptFull.score);
		Assert.Equal((score + 10).ToString(), After("Score"));
		Assert.Equal("0", After("Speed"));
		Frames(140);
		// After 150 frames the road has looped: Tile0, first at the bottom, now sits 14 above
		// Tile2.
		Assert.Equal(At("Tile2").y + 14, At("Tile0").y, 3);
		ScrollingScriptFull.score = 2500;
		Frames(1);
		Assert.Equal("1", After("Speed"));
	}

	[Fact]
	public void SpawnersCopyTheirPrefabsOnTimeAndCopiesDriveDownAndExpire()
	{
		Play(1);
		// Moved far below, so no copy reaches the car while the spawner is timed.
		Find("Car").transform.position = new Vector3(0, -100, 0);
		Frames(48);
		Assert.Null(Find("EnemyCar(Clone)"));
		Frames(4);
		GameObject car = Find("EnemyCar(Clone)");
		Assert.InRange(car.transform.position.x, -3.7f, 3.65f);
		float y = car.transform.position.y;
		Frames(100);
		Assert.True(car.transform.position.y < y);
		Assert.Equal(2, EngineHost.Objects.Count(g => g.name == "EnemyCar(Clone)"));
		Touch("Shield");
		Frames(405);
		Assert.NotNull(Find("EnemyCar(Clone)"));
		// Object's == reports a destroyed object as null while the reference itself is not, so
		// Assert.Null would fail here.
		Assert.True(car == null);
		Assert.Null(Find("Shield(Clone)"));
	}

	[Fact]
	public void CoinsShieldsAndCrashes()
	{
		Play(52);
		Touch("Coin");
		Assert.Equal(1, ScrollingScriptFull.bonus);
		Assert.Contains("sound coin", EngineHost.log);
		Assert.Null(Find("Coin(Clone)"));
		Touch("Shield");
		Assert.True(Shows("shield"));
		Assert.True(Find("Car").GetComponent<Animator>().bools["Shield"]);
		Touch("EnemyCar");
		Assert.False(HealthScript.Shield);
		Assert.NotNull(Find("Car"));
		Assert.Equal(10f, GenerateShield.ShieldprefabRate);
		EngineHost.log.Clear();
		Touch("Hurdle");
		Assert.Contains("sound explosion", EngineHost.log);
		Assert.NotNull(Find("Explosion(Clone)"));
		Assert.Null(Find("Car"));
		int score = ScrollingScriptFull.score;
		Frames(195);
		Assert.Equal(score, ScrollingScriptFull.score);
		Assert.Equal("Scene1", EngineHost.scene);
		Frames(10);
		Assert.Equal("GameOver", EngineHost.scene);
	}

	[Fact]
	public void CrashSavesTheTotalOnlyWhenItBeatsTheBest()
	{
		Crash(1000, 4);
		// Dropping the cache makes GetInt read the file, so this checks what Save wrote: 1000 + 4
		// coins × 25 = 1100.
		EngineHost.PrefsFile(prefs);
		Assert.Equal(1100, PlayerPrefs.GetInt("HighScore"));
		Click("retry");
		Crash(500, 0);
		Assert.Equal(500, PlayerScript.ScoreBonus);
		Assert.Equal(1100, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(1100, PlayerScript.highScore);
	}

	[Fact]
	public void GameOverShowsTheTotalsAndItsButtonsResetTheGame()
	{
		Crash(1000, 4);
		Assert.Equal("100", After("Coins x 25"));
		Assert.Equal("1100", After("Total Score"));
		Assert.Equal("1100", After("High Score"));
		Click("retry");
		Assert.Equal("Scene1", EngineHost.scene);
		Assert.Equal(1, HealthScript.hp);
		foreach (bool back in new[] { true, false }) {
			ScrollingScriptFull.score = ScrollingScriptFull.bonus = 3;
			HealthScript.hp = 0;
			EngineHost.Load("GameOver");
			Frames(1);
			if (back)
				Click("back");
			else
				Press();
			Assert.Equal("Menu", EngineHost.scene);
			Assert.Equal(0, ScrollingScriptFull.score + ScrollingScriptFull.bonus);
			Assert.Equal(1, HealthScript.hp);
		}
	}

	[Fact]
	public void PauseStopsTheGameUntilCancelAndQuitGoesToTheMenu()
	{
		Play(52);
		Click("Pause");
		Frames(1);
		Assert.True(Shows("Are you sure?"));
		int score = ScrollingScriptFull.score;
		Vector3 enemy = At("EnemyCar(Clone)");
		EngineHost.Axis("Horizontal", 1);
		Frames(10);
		Assert.Equal(score, ScrollingScriptFull.score);
		// The axis is at 1 throughout, yet the car stays at x 0 while paused.
		Assert.Equal(0f, At("Car").x);
		Assert.Equal(enemy.y, At("EnemyCar(Clone)").y);
		Click("Cancel");
		Frames(2);
		Assert.True(ScrollingScriptFull.score > score);
		Assert.True(At("Car").x > 0);
		Touch("Shield");
		Press();
		Frames(1);
		Click("Quit");
		Assert.Equal("Menu", EngineHost.scene);
		Assert.Equal(0, ScrollingScriptFull.score);
		// The next game starts without the shield, and shields spawn again.
		Frames(1);
		Click("play");
		Frames(52);
		Assert.False(Shows("shield"));
		Assert.NotNull(Find("Shield(Clone)"));
	}

	[Fact]
	public void MuteSilencesMusicAndEffectsUntilUnMute()
	{
		Play(52);
		Click("Mute");
		Frames(1);
		Assert.True(Find("HUD").GetComponent<AudioSource>().mute);
		Touch("Coin");
		Touch("Shield");
		Touch("EnemyCar");
		Assert.DoesNotContain(EngineHost.log, l => l.StartsWith("sound"));
		Click("UnMute");
		Frames(1);
		Assert.False(Find("HUD").GetComponent<AudioSource>().mute);
		Touch("Hurdle");
		Assert.Contains("sound explosion", EngineHost.log);
	}

	[Fact]
	public void HighScoreScreenShowsTheBest()
	{
		Crash(300, 0);
		Click("back");
		Frames(1);
		Click("score");
		Frames(1);
		Assert.Equal("highScore", EngineHost.scene);
		Assert.Equal("300", After("High Score"));
	}

	[Fact]
	public void MovingThingsSpeedUpByScoreBandAndEnemiesOncePerBand()
	{
		// Run once per way of starting a game: from the menu, after Retry, and after Quit from the
		// pause box.
		void EnemiesStepUpAt1500()
		{
			ScrollingScriptFull.score = 1500;
			Frames(3);
			// At score 1500 enemy copies move 7.5 units a second downwards within 3 frames.
			Assert.Equal(-7.5f, Find("EnemyCar(Clone)").GetComponent<Rigidbody2D>().velocity.y);
		}
		Play(52);
		EnemiesStepUpAt1500();
		Assert.Equal(-5.5f, Find("Coin(Clone)").GetComponent<Rigidbody2D>().velocity.y);
		// After a crash and Retry, and after Quit from the pause box, the bands step up again.
		Touch("EnemyCar");
		Frames(205);
		Click("retry");
		Frames(52);
		EnemiesStepUpAt1500();
		Press();
		Frames(1);
		Click("Quit");
		Play(52);
		EnemiesStepUpAt1500();
	}
}
