// What the tests share: a fresh start for each test, and the player's touches, stick and waits.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected Play()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		Engine.Output.Clear();
		Time.timeScale = 1;
		Stick(0, 0);
	}

	protected static GameObject Get(string name) { return Engine.Objects.First(o => o.name == name); }

	protected static void Tap(string name)
	{
		Engine.Tap(Get(name));
		Engine.Step();
	}

	protected static void Stick(float x, float y)
	{
		Engine.Axis("Horizontal", x);
		Engine.Axis("Vertical", y);
	}

	// The level with its goals read and Play touched (level 0 starts by itself).
	protected static void Level(int level)
	{
		Scenes.Level(level);
		Engine.Run(3);
		if(level > 0)
			Tap("PlayButton");
		Engine.Step();
	}

	// Puts the player somewhere, facing a bearing, as the scene could have placed it.
	protected static void Place(Vector3 position, float bearing = 0)
	{
		Get("Player").transform.position = position;
		Get("Player").transform.rotation = Quaternion.Euler(0, bearing, 0);
	}

	protected static bool Said(string line) { return Engine.Output.Contains(line); }
}
