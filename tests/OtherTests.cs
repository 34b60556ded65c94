// The parts that the level scene here does not hold; each test builds what its scene would.
using UnityEngine;
using Xunit;

/// <summary>
/// The objects for each test are built by hand, and the Engine only advances when Step or Run is
/// called.
/// </summary>
public class OtherTests : Play
{
	/// <summary>
	/// Each Box carries a BoxCollider, so two boxes placed at the same point overlap as soon as the
	/// engine steps.
	/// </summary>
	static GameObject Box(string name, Vector3 position, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = position;
		o.AddComponent<BoxCollider>();
		return o;
	}

	static GameObject Walker(string name)
	{
		GameObject o = new GameObject(name);
		o.AddComponent<Way_Points>();
		return o;
	}

	[Fact]
	public void TheLastObjectiveCompletesTheLevel()
	{
		// Goal and Car both sit at the origin, so their boxes touch on the very first step, and a
		// goal marked as last completes the level.
		Box("Goal", Vector3.zero).AddComponent<enabledisable>().LastObjective = true;
		Box("Car", Vector3.zero);
		Engine.Step();
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
		Assert.True(Said("[level] Game Over"));
	}

	[Fact]
	public void AGangsterReachingTheBodyStopsThePair()
	{
		GameObject pair = Walker("Pair");
		// The pair's walker starts disabled so that the assertion below can show the body's script
		// turning it back on.
		pair.GetComponent<Way_Points>().enabled = false;
		GameObject body = Box("Body", Vector3.zero);
		body.transform.parent = pair.transform;
		enabledisable script = body.AddComponent<enabledisable>();
		script.enable = Walker("DestinationA");
		script.disable = Walker("DestinationB");
		script.enablecamera = new GameObject("CameraA");
		script.enablecamera.SetActive(false);
		script.disablecamera = new GameObject("CameraB");
		GameObject gangster = Box("Robber", Vector3.zero, "gangster");
		gangster.AddComponent<Way_Points>();
		gangster.AddComponent<Animation>();
		Engine.Step();
		// The gangster ends up stopped, hidden and idle; both destinations are shut off, the
		// cameras swap, and the body's script disables itself.
		Assert.False(gangster.GetComponent<Way_Points>().enabled || gangster.activeSelf);
		Assert.Equal("Idle", gangster.animation.clip);
		Assert.False(script.enable.GetComponent<Way_Points>().enabled || script.enable.activeSelf || script.disable.activeSelf);
		Assert.True(script.enablecamera.activeSelf);
		Assert.False(script.disablecamera.activeSelf);
		Assert.True(pair.GetComponent<Way_Points>().enabled);
		Assert.False(script.enabled);
	}

	[Fact]
	public void APoliceCarOrThePlayerShowsTheNextDestination()
	{
		foreach(string visitor in new[] { "PoliceCar", "Player" })
		{
			// The loop runs twice, so each pass clears the objects again. Only the police car
			// carries a tag; the player is found without one.
			Engine.Clear();
			GameObject next = new GameObject("Next");
			next.SetActive(false);
			GameObject here = Box("Destination", Vector3.zero);
			enabledisable script = here.AddComponent<enabledisable>();
			script.enable = next;
			script.disable = here;
			Box(visitor, Vector3.zero, visitor == "PoliceCar" ? "PoliceCar" : "Untagged");
			Engine.Step();
			Assert.True(next.activeSelf);
			Assert.False(here.activeSelf);
		}
	}

	[Fact]
	public void ABulletFliesAndOnlyTheJockeyDestroysIt()
	{
		GameObject shot = Box("Bullet", Vector3.zero);
		shot.AddComponent<bullet>();
		Box("Tree", new Vector3(0, 0, 3));
		Box("ArabianHorseJockey", new Vector3(0, 0, 8));
		Engine.Run(0.1f);
		// Three units after 0.1 seconds means about 30 units a second. The tree at z 3 does not
		// stop the bullet, but by 0.3 seconds it has passed the jockey at z 8 and is gone.
		Assert.Equal(3, shot.transform.position.z, 3);
		Assert.True(shot);
		Engine.Run(0.2f);
		Assert.False(shot);
	}

	[Fact]
	public void TheAnimationEventPlaysOneOfTheClips()
	{
		GameObject gorilla = new GameObject("Gorilla");
		gorilla.AddComponent<Animation>();
		gorilla.AddComponent<GorrilaAnimationSwitcher>().RandomAnimationNames = new[] { new AnimationClip { name = "Idle2" }, new AnimationClip { name = "Hiss" } };
		Engine.Step();
		// The message is sent to the whole object, and the clip then played must be one of the two
		// given.
		gorilla.SendMessage("onAnimationCompleteEvent");
		Assert.Contains(gorilla.animation.clip, new[] { "Idle2", "Hiss" });
	}

	[Fact]
	public void LevelSixStartsThePlayerAtTheFirstPosition()
	{
		// Both levels run, with a clear between them: only level 6 moves the player to the start
		// at x 7, while level 5 leaves it at 0.
		foreach(int level in new[] { 6, 5 })
		{
			Engine.Clear();
			PlayerPrefs.SetInt("Level", level);
			GameObject start = new GameObject("Start");
			start.transform.position = new Vector3(7, 0, 7);
			GameObject player = new GameObject("Player");
			player.AddComponent<playerPostitionManager>().playerPosition = new[] { start };
			Engine.Step();
			Assert.Equal(level == 6 ? 7 : 0, player.transform.position.x);
		}
	}

	[Fact]
	public void TheHealthBarKeepsItsWidth()
	{
		GameObject bar = new GameObject("Bar");
		bar.transform.localScale = new Vector3(0.6f, 1, 1);
		new GameObject("Manager").AddComponent<HealthBarManager>().HealthBar = bar;
		// After a second of running, the bar's width scale is still exactly 0.6.
		Engine.Run(1);
		Assert.Equal(0.6f, bar.transform.localScale.x);
	}
}
