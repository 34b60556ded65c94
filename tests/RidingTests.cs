// Riding, and what the player meets on the way.
using UnityEngine;
using Xunit;

public class RidingTests : Play
{
	/// <summary>
	/// Returns the Animation component of the object found by name, so the clip checks below stay
	/// on one line.
	/// </summary>
	static Animation Clip(string name) { return Get(name).animation; }

	[Fact]
	public void TheStickRidesAndTurnsThePlayer()
	{
		// Each test starts by loading level 1, so positions and object names below refer to that
		// level's layout.
		Level(1);
		Stick(0, 1);
		Engine.Run(1);
		// One second at full forward stick leaves the player about 5 units along z, roughly 5
		// units per second.
		Assert.InRange(Get("Player").transform.position.z, 4.8f, 5.2f);
		Assert.True(Clip("snake_anim_fbx").IsPlaying("Gallop") && Clip("Dog").IsPlaying("Run"));
		Assert.True(Get("RunSound").activeSelf);
		// Pulling back at -0.3 for one second brings z from about 5 down to about 3.5, so the
		// player moves backward about 1.5 units and the rider switches to the Trot clip.
		Stick(0, -0.3f);
		Engine.Run(1);
		Assert.InRange(Get("Player").transform.position.z, 3.3f, 3.7f);
		Assert.True(Clip("snake_anim_fbx").IsPlaying("Trot"));
		// Releasing the stick needs only one step to return to Idle01 and deactivate the running
		// sound.
		Stick(0, 0);
		Engine.Step();
		Assert.True(Clip("snake_anim_fbx").IsPlaying("Idle01"));
		Assert.False(Get("RunSound").activeSelf);
		// The Dog's vertical velocity is exactly zero here, so it is resting on the ground.
		Assert.Equal(0, Get("Dog").rigidbody.velocity.y);
		Stick(1, 0);
		Engine.Run(1);
		// A sideways stick for one second turns the player until forward.x is about 0.5, which is
		// sin 30°, so about 30° of turn.
		Assert.InRange(Get("Player").transform.forward.x, 0.49f, 0.51f);
		// Off a ledge after riding on the ground: the fall starts slowly.
		Place(new Vector3(0, 10, 0));
		Engine.Step();
		// One step after being placed at height 10, the player has dropped less than 0.1.
		Assert.True(Get("Player").transform.position.y > 9.9f);
	}

	[Fact]
	public void TheJumpButtonAndKeyJump()
	{
		Level(1);
		Tap("JumpButton");
		Assert.True(Clip("snake_anim_fbx").IsPlaying("Jump") && Clip("Dog").IsPlaying("Jump High"));
		Engine.Run(1);
		// The keyboard "Jump" button must jump as well as the on-screen button, and it must be
		// heard as the "vox" sound.
		Engine.Button("Jump");
		Engine.Step();
		Assert.True(Clip("snake_anim_fbx").IsPlaying("Jump"));
		Assert.True(Said("[sound] vox"));

		// After the help button is tapped and a second passes, tapping jump leaves the rider in
		// Idle01, so help blocks jumping.
		Tap("HelpButton");
		Engine.Run(1);
		Tap("JumpButton");
		Assert.True(Clip("snake_anim_fbx").IsPlaying("Idle01"));
	}

	[Fact]
	public void AnObstacleAheadMakesTheGorillaAttack()
	{
		Level(1);
		// The player is placed four units along x with a 90 argument, so that moving forward on
		// the next step meets the level obstacle and starts the "attack" clip.
		Place(new Vector3(4, 0, 0), 90);
		Stick(0, 1);
		Engine.Step();
		Assert.True(Clip("snake_anim_fbx").IsPlaying("attack"));
	}

	[Fact]
	public void AnimalsRestPatrolAndAttackByDistance()
	{
		Level(1);
		GameObject bear = Get("BEAR");
		// At the start the bear roars in place with its Way_Points patrol off, and the Wolf plays
		// Rest.
		Assert.False(bear.GetComponent<Way_Points>().enabled);
		Assert.True(bear.animation.IsPlaying("4LegsRoar") && Clip("Wolf").IsPlaying("Rest"));
		// Ten units away (and one below), the bear only turns its patrol on.
		Place(bear.transform.position + new Vector3(0, -1, 10));
		Engine.Step();
		Assert.True(bear.GetComponent<Way_Points>().enabled);
		// Three units away, the bear stops patrolling and swings its claws, and time slows below
		// 1. Its forward.z above 0.9 shows it has turned toward the player, who is placed on its
		// +z side.
		Place(bear.transform.position + new Vector3(0, -1, 3));
		Engine.Step();
		Assert.True(Time.timeScale < 1);
		Assert.False(bear.GetComponent<Way_Points>().enabled);
		Assert.True(bear.animation.IsPlaying("2LegsClawsAttackL"));
		Assert.True(bear.transform.forward.z > 0.9f);
	}

	[Fact]
	public void WaterEndsTheGame()
	{
		Level(1);
		// After 1.8 s backward and 3 s to the left, the player is in water and the Death clip
		// plays in slowed time. A further 1.5 s writes "over" into the GameOver pref.
		Stick(0, -1);
		Engine.Run(1.8f);
		Stick(-1, 0);
		Engine.Run(3);
		Assert.True(Clip("snake_anim_fbx").IsPlaying("Death"));
		Assert.True(Time.timeScale < 1);
		Engine.Run(1.5f);
		Assert.Equal("over", PlayerPrefs.GetString("GameOver"));
		Assert.True(Said("[level] Game Over"));
	}

	[Fact]
	public void TheNinthHurdleEndsTheGame()
	{
		Level(1);
		Place(new Vector3(8, 0, 0), 90);
		Stick(0, 1);
		// After 4.8 s of riding, the health bar is down to about 0.2 of its width and the game is
		// still on. One more second ends it.
		Engine.Run(4.8f);
		Assert.InRange(Get("HealthBar").transform.localScale.x, 0.19f, 0.21f);
		Assert.False(Said("[level] Game Over"));
		Engine.Run(1);
		Assert.Equal("over", PlayerPrefs.GetString("GameOver"));
		Assert.True(Said("[level] Game Over"));
	}

	[Fact]
	public void AnEnemyContactSwitchesCamerasAndKillsTheWolf()
	{
		Level(1);
		// Placing the player one unit below the Wolf counts as enemy contact. Riding and the jump
		// button are turned off, Camera2 takes over, and the Wolf dies with "lopp Sleep" queued.
		// After 5.5 s control and the main camera come back.
		Place(Get("Wolf").transform.position + new Vector3(0, -1, 0));
		Engine.Step();
		Assert.False(Get("Player").GetComponent<Gorrila>().enabled);
		Assert.False(Get("JumpButton").GetComponent<DialogButton>().enabled);
		Assert.True(Get("Camera2").GetComponent<Camera>().enabled);
		Assert.False(Get("Main Camera").GetComponent<Camera>().enabled);
		Assert.True(Clip("Wolf").IsPlaying("Death"));
		Assert.Equal(new[] { "lopp Sleep" }, Clip("Wolf").queued);
		Engine.Run(5.5f);
		Assert.True(Get("Player").GetComponent<Gorrila>().enabled);
		Assert.True(Get("JumpButton").GetComponent<DialogButton>().enabled);
		Assert.True(Get("Main Camera").GetComponent<Camera>().enabled);
	}

	[Fact]
	public void TheGangsterIsArrested()
	{
		Level(1);
		GameObject thug = Get("Thug");
		Place(thug.transform.position);
		Engine.Step();
		// Touching the Thug stops its patrol, distance and ray scripts and clears its tag. About a
		// second later the arrest animation is shown, and both the Thugs group and the Player are
		// hidden.
		Assert.False(thug.GetComponent<Way_Points>().enabled || thug.GetComponent<DistanceCalculation>().enabled || thug.GetComponent<RayCast>().enabled);
		Assert.True(thug.animation.IsPlaying("Death"));
		Assert.Equal("Untagged", thug.tag);
		Engine.Run(1.1f);
		Assert.True(Get("ArrestAnimation").activeSelf);
		Assert.False(Get("Thugs").activeSelf || Get("Player").activeSelf);
	}

	[Fact]
	public void ABikeGangsterIsTippedOverAndRemoved()
	{
		Level(1);
		// A bike gangster is built from scratch with five children, two tagged "bikegangster"
		// objects and an arrest object in the GangsterObjects component.
		GameObject gangsters = new GameObject("Gangsters");
		GameObject arrest = new GameObject("BikeArrest");
		arrest.SetActive(false);
		gangsters.AddComponent<GangsterObjects>().arrestAnimation = arrest;
		GameObject bike = new GameObject("Bike") { tag = "bikegangster" };
		bike.transform.parent = new GameObject("Bikes") { tag = "bikegangster" }.transform;
		bike.transform.position = new Vector3(-5, 0, -5);
		bike.AddComponent<BoxCollider>();
		bike.AddComponent<Rigidbody>();
		bike.AddComponent<Way_Points>();
		bike.AddComponent<DistanceCalculation>();
		for(int i = 0; i < 5; i++)
			new GameObject("part" + i).transform.parent = bike.transform;
		Place(bike.transform.position);
		Engine.Step();
		// On contact the bike becomes kinematic and tips so its up.x is about -0.92. Children 3
		// and 4 are hidden and child 2 stays active.
		Assert.True(bike.rigidbody.isKinematic);
		Assert.InRange(bike.transform.up.x, -0.95f, -0.9f);
		Assert.False(bike.transform.GetChild(3).gameObject.activeSelf || bike.transform.GetChild(4).gameObject.activeSelf);
		Assert.True(bike.transform.GetChild(2).gameObject.activeSelf);
		Assert.True(arrest.activeSelf);
		Engine.Run(4.1f);
		// After 4.1 s the bike has been destroyed, and a destroyed Unity object converts to false.
		Assert.False(bike);
	}

	[Fact]
	public void BothDestinationsCompleteTheLevel()
	{
		Level(1);
		Stick(0, -1);
		Engine.Run(2);
		// Reaching Destination1 hides it and shows DestinationF. Reaching that too stores
		// "LevelComplete" rather than "over".
		Assert.True(Get("DestinationF").activeSelf);
		Assert.False(Get("Destination1").activeSelf);
		Engine.Run(1.3f);
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
		Assert.True(Said("[level] Game Over"));
	}

	[Fact]
	public void TheHunterShootsAPlayerNearForFourSeconds()
	{
		Level(1);
		// Standing 8 units in front of the Hunter, there is no shot at 3.9 s but there is one by
		// 4.2 s, so the shot comes after about 4 s.
		Place(Get("Hunter").transform.position + new Vector3(0, 0, -8));
		Engine.Run(3.9f);
		Assert.False(Said("[sound] fire"));
		Engine.Run(0.3f);
		Assert.True(Said("[sound] fire"));
		Assert.False(Get("Player").GetComponent<Gorrila>().enabled);
		Assert.True(Get("Camera2").GetComponent<Camera>().enabled);
		Assert.True(Clip("snake_anim_fbx").IsPlaying("death"));
		Assert.True(Get("Blood(Clone)") && Clip("Hunter").IsPlaying("Run"));
		Engine.Run(5);
		Assert.Equal("over", PlayerPrefs.GetString("GameOver"));
	}

	[Fact]
	public void LeavingTheHunterCallsOffHisShot()
	{
		Level(1);
		Vector3 hunter = Get("Hunter").transform.position;
		Place(hunter + new Vector3(0, 0, -8));
		Engine.Run(2);
		// Stepping out to 13 units for a second resets the count. A shot on the old timer would
		// have come one second after returning, but it only comes 3.5 to 4.2 s later.
		Place(hunter + new Vector3(0, 0, -13));
		Engine.Run(1);
		Place(hunter + new Vector3(0, 0, -8));
		Engine.Run(3.5f);
		Assert.False(Said("[sound] fire"));
		Engine.Run(0.7f);
		Assert.True(Said("[sound] fire"));
	}

	[Fact]
	public void ACreatureTouchingTheHunterFirstKillsIt()
	{
		Level(1);
		Place(Get("Hunter").transform.position);
		Engine.Step();
		Assert.True(Said("[sound] scream"));
		Assert.True(Clip("Hunter").IsPlaying("Daying_on_belt"));
		// The Hunter's death clip plays at 0.1 speed.
		Assert.Equal(0.1f, Clip("Hunter")["Daying_on_belt"].speed);
		Engine.Run(3.1f);
		Assert.True(Get("Main Camera").GetComponent<Camera>().enabled);
		Assert.True(Get("Player").GetComponent<Gorrila>().enabled);
		Engine.Run(6);
		Assert.False(Said("[sound] fire") || Said("[level] Game Over"));
	}

	[Fact]
	public void TheHunterSeesANearObjectAfterAFarOne()
	{
		Level(1);
		Vector3 hunter = Get("Hunter").transform.position;
		Place(hunter + new Vector3(0, 0, -13));
		// An object on the ShipsLayer_Hunter layer, 5 units from the Hunter, sets Hunter_Bool even
		// while the player stays 13 units away.
		GameObject near = new GameObject("Near") { layer = LayerMask.NameToLayer("ShipsLayer_Hunter") };
		near.AddComponent<BoxCollider>();
		near.transform.position = hunter + new Vector3(0, 0, 5);
		Engine.Step();
		Assert.True(Get("Hunter").GetComponent<HunterScript>().Hunter_Bool);
	}

	[Fact]
	public void AnEnabledPatrolWalksItsPointsAndADisabledOneStands()
	{
		Level(1);
		GameObject thug = Get("Thug");
		// Over 120 frames the Thug's smallest and largest x span about 3 units. With the patrol
		// disabled, its position stays fixed for a second.
		float west = float.MaxValue, east = float.MinValue;
		for(int frame = 0; frame < 120; frame++)
		{
			Engine.Step();
			west = System.Math.Min(west, thug.transform.position.x);
			east = System.Math.Max(east, thug.transform.position.x);
		}
		Assert.InRange(east - west, 2.9f, 3.01f);
		thug.GetComponent<Way_Points>().enabled = false;
		Vector3 stop = thug.transform.position;
		Engine.Run(1);
		Assert.Equal(stop, thug.transform.position);
	}
}
