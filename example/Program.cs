// The host's part, which the engine does with scene files: composes each scene in code from the game's
// components and plays frames from typed commands, one a line on standard input.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Scenes are built in code, one builder per scene name, from blank art and the game's script
/// components.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The stub Texture holds only a name, and GUI records that name as the control's text, so
	/// commands and tests find image buttons by it.
	/// </summary>
	static Texture Art(string name) { return new Texture { name = name }; }

	/// <summary>
	/// The Renderer puts g in Show's listing; the sprite is centred at x 0 and the given y.
	/// </summary>
	static GameObject Sprite(GameObject g, float width, float height, float y)
	{
		g.AddComponent<Renderer>().size = new Vector3(width, height, 0);
		g.transform.position = new Vector3(0, y, 0);
		return g;
	}

	/// <summary>
	/// The Rigidbody2D starts with zero velocity; the box has the sprite's size, so overlaps are
	/// judged on the drawn shape.
	/// </summary>
	static GameObject Body(GameObject g, float width, float height, float y)
	{
		Sprite(g, width, height, y);
		g.AddComponent<Rigidbody2D>();
		g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return g;
	}

	// A prefab for the spawners, placed above the top of the view.
	static MoveScript Mover(string name, float width, float height)
	{
		// Built on a prefab, so its scripts get no Awake or Start and it is not moved; only copies
		// made by Instantiate play.
		MoveScript move = Body(EngineHost.Prefab(name), width, height, 8).AddComponent<MoveScript>();
		move.direction = new Vector2(0, -1);
		return move;
	}

	static void Spawner(string name, MoveScript prefab, float rate)
	{
		GenerateCars spawner = new GameObject(name).AddComponent<GenerateCars>();
		spawner.Cars = prefab.gameObject;
		spawner.prefabRate = rate;
	}

	static void GameOver(string name)
	{
		GameOverScript screen = new GameObject(name).AddComponent<GameOverScript>();
		screen.retryBtnTexture = Art("retry");
		screen.backBtnTexture = Art("back");
	}

	/// <summary>
	/// Load runs a builder after removing the previous scene's objects; registering a name again
	/// replaces its builder.
	/// </summary>
	public static void Register()
	{
		EngineHost.Register("Splash", () => new GameObject("Splash").AddComponent<SplashScreenScript>());
		EngineHost.Register("Menu", () => {
			MenuScript menu = new GameObject("Menu").AddComponent<MenuScript>();
			menu.playBtnTexture = Art("play");
			menu.scoreBtnTexture = Art("score");
			menu.exitBtnTexture = Art("exit");
		});
		EngineHost.Register("Scene1", Scene1);
		EngineHost.Register("highScore", () => GameOver("highScore"));
		EngineHost.Register("GameOver", () => GameOver("GameOver"));
	}

	static void Scene1()
	{
		GameObject camera = new GameObject("Main Camera");
		// With orthographicSize 7 the view is 14 units tall and, on the 480 by 800 screen, 8.4
		// wide; at z -10 the near and far planes sit at -9.7 and 990, around objects at z 0.
		camera.AddComponent<Camera>().orthographicSize = 7;
		camera.transform.position = new Vector3(0, 0, -10);

		ScrollingScriptFull road = new GameObject("Road").AddComponent<ScrollingScriptFull>();
		road.isLooping = true;
		road.direction = new Vector2(0, -1);
		road.coinTexture = Art("coin");
		// Three tiles one view high, at y 0, 14 and 28; setting the parent keeps their world
		// positions, and they then move with Road.
		for (int i = 0; i < 3; i++)
			Sprite(new GameObject("Tile" + i), 8.4f, 14, i * 14).transform.parent = road.transform;

		GameObject hud = new GameObject("HUD");
		hud.AddComponent<pause>();
		hud.AddComponent<AudioSource>();
		SoundEffectsHelper sounds = hud.AddComponent<SoundEffectsHelper>();
		sounds.coinSound = new AudioClip { name = "coin" };
		sounds.explosionSound = new AudioClip { name = "explosion" };
		// SpecialEffectshelper copies this prefab where an explosion is shown and destroys the
		// copy a second later.
		hud.AddComponent<SpecialEffectshelper>().explosionEffect = Sprite(EngineHost.Prefab("Explosion"), 2, 2, 0);

		GameObject car = Body(new GameObject("Car"), 1, 2, -4);
		car.transform.parent = new GameObject("Player").transform;
		car.AddComponent<Animator>();
		car.AddComponent<PlayerScript>();
		car.AddComponent<Accelerometer>();
		car.AddComponent<HealthScript>().shieldTexture = Art("shield");

		Spawner("Cars", Mover("EnemyCar", 1, 2), 2);
		MoveScript coin = Mover("Coin", 0.6f, 0.6f);
		coin.isCoin = true;
		Spawner("Coins", coin, 1.5f);
		MoveScript hurdle = Mover("Hurdle", 2, 0.5f);
		hurdle.isHurdle = true;
		Spawner("Hurdles", hurdle, 3.5f);
		MoveScript shield = Mover("Shield", 0.8f, 0.8f);
		shield.isShield = true;
		new GameObject("Shields").AddComponent<GenerateShield>().Shields = shield.gameObject;
	}
}

public static class Program
{
	/// <summary>
	/// Log entries are cleared once printed; controls are those of the last OnGUI pass, and only
	/// live objects with a Renderer are listed, followed by the Animator flags that are true.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + EngineHost.scene);
		foreach (string line in EngineHost.log)
			Console.WriteLine("  log " + line);
		EngineHost.log.Clear();
		foreach (Control c in EngineHost.controls)
			Console.WriteLine("  " + c);
		foreach (GameObject g in EngineHost.Objects.Where(g => g.GetComponent<Renderer>() != null)) {
			Animator a = g.GetComponent<Animator>();
			string bools = a == null ? "" : " " + string.Join(" ", a.bools.Where(b => b.Value).Select(b => b.Key));
			Console.WriteLine("  " + g.name + " " + g.transform.position + bools);
		}
	}

	public static void Main()
	{
		Scenes.Register();
		EngineHost.Load("Splash");
		string line;
		// Ends at the end of input or once the game quits; "quit" and blank lines print nothing.
		while (!EngineHost.quit && (line = Console.ReadLine()) != null) {
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			if (w[0] == "quit")
				return;
			if (w[0] == "frames")
				for (int i = int.Parse(w[1]); i > 0 && !EngineHost.quit; i--)
					EngineHost.Frame();
			else if (w[0] == "click") {
				// Only the point is stored; the frame's OnGUI pass gives it to the first button or
				// toggle drawn under it.
				EngineHost.Click(float.Parse(w[1]), float.Parse(w[2]));
				EngineHost.Frame();
			} else if (w[0] == "escape") {
				// Keys pressed are cleared at the end of each frame, so the press is seen only in
				// this one.
				EngineHost.Press(KeyCode.Escape);
				EngineHost.Frame();
			} else if (w[0] == "axis")
				EngineHost.Axis(w[1], float.Parse(w[2]));
			else if (w[0] == "tilt")
				Input.acceleration = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
			else
				Console.WriteLine("commands: frames N, click X Y, escape, axis Horizontal|Vertical V, tilt X Y, quit");
			Show();
		}
	}
}
