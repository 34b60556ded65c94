// A level's goals, timer, score, goal count and life bar.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets a fresh Play base, which empties the objects, settings and output, so values such
/// as "GameOver" and "Earning" can only come from the test's own run.
/// </summary>
public class LevelTests : Play
{
	[Fact]
	public void TheGoalsDialogTypesTheObjectiveThenPlayStartsTheLevel()
	{
		Scenes.Level(1);
		// One second in, the Play button is still hidden; by three seconds the objective is fully
		// typed, which is why Play.Level waits three seconds before tapping Play.
		Engine.Run(1);
		Assert.False(Get("PlayButton").activeSelf);
		Engine.Run(2);
		Assert.Equal("Ride horse to the crime scene to arrest the gangsters on the site.", Get("ObjectiveText").GetComponent<TextMesh>().text);
		Assert.Equal(Get("Place1").transform.position, Get("LionObjective").transform.position);
		Assert.True(Get("LionObjective").activeSelf);

		Tap("PlayButton");
		Assert.False(Get("ObjectivesDialog").activeSelf);
		Assert.False(Get("StartScene").activeSelf);
		Assert.True(Get("HUD").activeSelf && Get("Player").activeSelf && Get("Timer").activeSelf);
		Assert.True(Get("JoyStick").GetComponent<JoyStick>().joystickEnabled);

		// With the pause dialog open, Help leaves the goals dialog shut; it opens only once the
		// pause dialog is closed.
		Get("PauseDialog").SetActive(true);
		Tap("HelpButton");
		Assert.False(Get("ObjectivesDialog").activeSelf);
		Get("PauseDialog").SetActive(false);
		Tap("HelpButton");
		Assert.True(Get("ObjectivesDialog").activeSelf);
		// Opening the goals mid-level also turns the joystick off.
		Assert.Equal("Remaining : 0/1", Get("LionText").GetComponent<TextMesh>().text);
		Assert.False(Get("JoyStick").GetComponent<JoyStick>().joystickEnabled);
	}

	[Fact]
	public void LevelZeroStartsAtOnceWithoutHelp()
	{
		Scenes.Level(0);
		// Level zero needs only one step for the player to appear, with no goals dialog or Help
		// button.
		Engine.Step();
		Assert.True(Get("Player").activeSelf);
		Assert.False(Get("ObjectivesDialog").activeSelf);
		Assert.False(Get("HelpButton").activeSelf);
	}

	[Fact]
	public void TheTimerCountsDownToTimeUp()
	{
		// A leftover score of 99 is stored first, to show that starting the level resets it to 0.
		PlayerPrefs.SetInt("scoreValue", 99);
		Level(1);
		// The timer begins at Play with 180 seconds, so it already reads 2:59.
		Assert.Equal("2:59", Get("Timer").GetComponent<TextMesh>().text);
		Assert.Equal(180, PlayerPrefs.GetInt("Time"));
		Assert.Equal(0, PlayerPrefs.GetInt("scoreValue"));
		Tap("HelpButton"); // the life bar stands while the goals show; the timer goes on
		// After 175 seconds the game is not over; after 180 in total it has ended with "TimeUp".
		Engine.Run(175);
		Assert.False(Said("[level] Game Over"));
		Engine.Run(5);
		Assert.Equal("TimeUp", PlayerPrefs.GetString("GameOver"));
		Assert.True(Said("[level] Game Over"));
	}

	[Fact]
	public void TheScoreShowsTwentyForEachContact()
	{
		Level(1);
		// A bearing of 90 faces the player along +x; pushing the stick forward for half a second
		// brings one contact, and the score reads 20.
		Place(new Vector3(8, 0, 0), 90);
		Stick(0, 1);
		Engine.Run(0.5f);
		Assert.Equal("20", Get("Score").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void EachBombCountsOnceAndTheLastCompletesTheLevel()
	{
		Level(2);
		Place(new Vector3(0, 0, 8));
		Stick(0, 1);
		Engine.Run(0.5f);
		Assert.False(Get("Bomb").transform.FindChild("red").gameObject.activeSelf);
		Assert.Equal("35", Get("ScorePopup(Clone)").GetComponent<TextMesh>().text);
		// Backing off and riding at the bomb again must not count it twice; the level completes
		// only after the last 0.6 seconds, with an earning of 60.
		Stick(0, -1);
		Engine.Run(0.6f);
		Stick(0, 1);
		Engine.Run(0.6f);
		Assert.False(Said("[level] Game Over"));
		Engine.Run(0.6f);
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
		Assert.Equal(60, PlayerPrefs.GetInt("Earning"));
		Assert.True(Said("[level] Game Over"));
	}

	[Fact]
	public void TheLifeBarDrainsBlinksOnceAndEndsTheGame()
	{
		Level(1);
		Engine.Run(0.5f);
		// After half a second the bar has lost between 0.5 and 1 percent of its width.
		Assert.InRange(Get("LifeBar").transform.localScale.x, 0.99f, 0.995f);
		Assert.False(Get("BlinkingButton").activeSelf);
		Engine.Run(1);
		Assert.True(Get("BlinkingButton").activeSelf);
		Assert.Equal("guns", HealthBar.Health_Increasing_Animals_name);
		// The game is not over after 97.5 seconds of play, but it is by 100.5.
		Engine.Run(96);
		Assert.False(Said("[level] Game Over"));
		Engine.Run(3);
		Assert.Equal("over", PlayerPrefs.GetString("GameOver"));
		Assert.True(Said("[level] Game Over"));
	}
}
