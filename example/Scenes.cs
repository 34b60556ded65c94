// The example host's scenes: what the engine's scene files would hold, built in code from the
// project's real classes with every script field set. No art: a clip or sound is just a name.
using System;
using UnityEngine;

public static class Scenes
{
	static GameObject Make(string name, GameObject parent = null, Vector3 position = default(Vector3), string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		if(parent != null)
			o.transform.parent = parent.transform;
		o.transform.position = position;
		return o;
	}

	static GameObject Button(string name, GameObject parent = null)
	{
		GameObject o = Make(name, parent);
		o.AddComponent<DialogButton>();
		return o;
	}

	static T Clip<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	static AudioSource Sound(GameObject o, string clip)
	{
		AudioSource source = o.AddComponent<AudioSource>();
		source.clip = Clip<AudioClip>(clip);
		return source;
	}

	// Degrees from north (+z) towards east (+x), distance from the origin.
	static Vector3 At(float bearing, float distance, float y = 0)
	{
		double b = bearing * Math.PI / 180;
		return new Vector3((float)Math.Sin(b) * distance, y, (float)Math.Cos(b) * distance);
	}

	static GameObject Solid(string name, GameObject parent, Vector3 position, Vector3 scale, string tag)
	{
		GameObject o = Make(name, parent, position, tag);
		o.transform.localScale = scale;
		o.AddComponent<BoxCollider>();
		return o;
	}

	static Way_Points Patrol(GameObject o, Vector3 step, bool walking = true)
	{
		Way_Points way = o.AddComponent<Way_Points>();
		way.points = new[] { o.transform.position + step, o.transform.position - step };
		way.enabled = walking;
		return way;
	}

	public static void MainMenu()
	{
		Engine.Clear();
		GameObject camera = Make("Main Camera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		GameObject button = Make("Button");
		Sound(button, "click");
		GameObject play = Button("PlayButton"), moreApps = Button("MoreAppsButton"), feedback = Button("FeedbackButton");
		GameObject removeAds = Button("RemoveAdsButton"), restore = Button("RestoreButton");
		GameObject exitDialog = Make("ExitDialog");
		GameObject yes = Button("YesButton", exitDialog), no = Button("NoButton", exitDialog);
		exitDialog.SetActive(false);
		GameObject gorilla = Make("Gorilla");
		gorilla.AddComponent<Animation>();
		PurchaseHandler store = Make("Store").AddComponent<PurchaseHandler>();

		MainMenuScript menu = Make("MainMenu").AddComponent<MainMenuScript>();
		menu.button = button;
		menu.HudCamera = camera.GetComponent<Camera>();
		menu.playButton = play;
		menu.moreappsButton = moreApps;
		menu.feedbackButton = feedback;
		menu.exitDialog = exitDialog;
		menu.exitDialogYesButton = yes;
		menu.exitDialogNoButton = no;
		menu.PH = store;
		menu.gorrila = gorilla;
		menu.clickSound = Clip<AudioClip>("click");
		menu.HorseSound = Clip<AudioClip>("horse");
		menu.removeAds = removeAds;
		menu.restore = restore;
	}

	// Level Selection's part (PlayerPrefs "Level"), then the level scene.
	public static void Level(int level)
	{
		Engine.Clear();
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.Save();

		GameObject mainCamera = Make("Main Camera", tag: "MainCamera");
		Camera cam1 = mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<AudioSource>();
		Camera cam2 = Make("Camera2").AddComponent<Camera>();
		cam2.enabled = false;
		GameObject mapCameras = Make("MapCameras");
		mapCameras.SetActive(false);
		Make("StartScene");
		GameObject pauseDialog = Make("PauseDialog");
		pauseDialog.SetActive(false);

		GameObject gameManager = Make("GameManager");
		Objectives objectives = gameManager.AddComponent<Objectives>();
		GamePlay gamePlay = gameManager.AddComponent<GamePlay>();

		GameObject dialog = Make("ObjectivesDialog");
		objectiveStrip strip = dialog.AddComponent<objectiveStrip>();
		GameObject objectiveText = Make("ObjectiveText", dialog);
		objectiveText.AddComponent<TextMesh>();
		GameObject playButton = Button("PlayButton", dialog);
		playButton.SetActive(false);
		GameObject lionObjective = Make("LionObjective", dialog);
		Make("LionText", lionObjective).AddComponent<TextMesh>();
		lionObjective.SetActive(false);
		GameObject place1 = Make("Place1", dialog, new Vector3(-2, 1, 0));

		GameObject hud = Make("HUD");
		GameObject joyStick = Make("JoyStick", hud);
		joyStick.AddComponent<JoyStick>();
		GameObject jumpButton = Button("JumpButton", hud), helpButton = Button("HelpButton", hud);
		GameObject timer = Make("Timer", hud);
		timer.AddComponent<LevelTime>();
		timer.AddComponent<TextMesh>();
		GameObject score = Make("Score", hud);
		score.AddComponent<ScoreScript>();
		score.AddComponent<TextMesh>();
		GameObject lifeAndTime = Make("life and time", hud);
		GameObject lifeBar = Make("LifeBar", lifeAndTime);
		HealthBar lifeBarScript = lifeBar.AddComponent<HealthBar>();
		GameObject hurdleBar = Make("HealthBar", hud);
		hurdleBar.transform.localScale = new Vector3(1, 2, 1);
		GameObject blinkingButton = Make("BlinkingButton", hud);
		TextMesh blinkText = blinkingButton.AddComponent<TextMesh>();
		blinkingButton.SetActive(false);
		GameObject scorePopup = Make("ScorePopup", hud);
		scorePopup.AddComponent<TextMesh>();
		scorePopup.AddComponent<Renderer>().enabled = false;
		hud.SetActive(false);

		GameObject hunters = Make("Hunters", tag: "hunter_parent");
		GameObject hunter = Solid("Hunter", hunters, At(45, 30), new Vector3(1, 2, 1), "hunt");
		HunterScript hunterScript = hunter.AddComponent<HunterScript>();
		hunter.AddComponent<Animation>();
		hunter.AddComponent<AudioSource>();
		hunter.AddComponent<Way_Points>().points = new[] { At(45, 60) };
		hunter.GetComponent<Way_Points>().enabled = false;
		GameObject blood = Make("Blood");
		blood.SetActive(false);

		GameObject animals = Make("Animals");
		foreach(var animal in new[] { Tuple.Create("BEAR", 225f), Tuple.Create("Wolf", 315f) })
		{
			GameObject a = Solid(animal.Item1, animals, At(animal.Item2, 25, 1), new Vector3(1, 3, 1), "Enemy");
			a.layer = LayerMask.NameToLayer("ShipsLayer");
			a.AddComponent<Animation>();
			Patrol(a, new Vector3(1.5f, 0, 0));
		}

		GameObject bombs = Make("Bombs", tag: "bomb_parent");
		for(int i = 0; i < 5; i++)
			Make("red", Solid("Bomb", bombs, At(0, 10 + 3 * i), Vector3.one, "bomb"));
		GameObject armoury = Make("Armoury");
		Make("red", Solid("Guns", armoury, new Vector3(-12, 0, 12), Vector3.one, "guns"));

		GameObject hurdles = Make("Hurdles", tag: "Hurdle");
		for(int i = 0; i < 9; i++)
			Solid("Hurdle", hurdles, At(90, 10 + 3 * i, 1), new Vector3(1, 3, 3), "Hurdle");

		GameObject destinations = Make("Destinations");
		GameObject destination1 = Solid("Destination1", destinations, At(180, 10), Vector3.one, "Untagged");
		GameObject destinationF = Solid("DestinationF", destinations, At(180, 16), Vector3.one, "Untagged");
		destination first = destination1.AddComponent<destination>();
		first.enable = destinationF;
		first.disable = destination1;
		destinationF.AddComponent<destination>().LastObjective = true;
		destinationF.SetActive(false);

		GameObject thugs = Make("Thugs", tag: "gangster");
		GameObject thug = Solid("Thug", thugs, At(135, 15), Vector3.one, "gangster");
		Patrol(thug, new Vector3(1.5f, 0, 0));
		thug.AddComponent<DistanceCalculation>();
		thug.AddComponent<RayCast>();
		thug.AddComponent<Animation>();
		GameObject gangster = Make("Gangster");
		GameObject arrestAnimation = Make("ArrestAnimation", gangster);
		arrestAnimation.SetActive(false);
		GangsterObjects gangsterObjects = gangster.AddComponent<GangsterObjects>();

		Solid("Water", Make("Lake"), At(270, 10, -1), new Vector3(4, 1, 4), "death");

		GameObject player = Make("Player");
		Gorrila gorrila = player.AddComponent<Gorrila>();
		player.AddComponent<CharacterController>();
		GameObject creature = Solid("snake_anim_fbx", player, new Vector3(0, 0.5f, 0), Vector3.one, "Untagged");
		creature.AddComponent<Rigidbody>();
		creature.AddComponent<Animation>();
		GorrilaCollisionScript collisionScript = creature.AddComponent<GorrilaCollisionScript>();
		creature.layer = LayerMask.NameToLayer("ShipsLayer_Hunter");
		GameObject dog = Make("Dog", player);
		dog.AddComponent<Rigidbody>();
		dog.AddComponent<Animation>();
		GameObject runSound = Make("RunSound", player);
		Sound(runSound, "run");
		runSound.SetActive(false);
		GameObject vox = Make("Vox", player);
		Sound(vox, "vox");
		player.SetActive(false);

		objectives.GamePlayHudObjects = hud;
		objectives.player = player;
		objectives.objectivesDialouge = dialog;
		objectives.lionObjective = lionObjective;
		objectives.playButton = playButton;
		objectives.helpButton = helpButton;
		objectives.gameTimer = timer;
		objectives.place1 = place1;
		objectives.pause_Dialog = pauseDialog;
		objectives.BAr_Life = lifeBar;
		objectives.BAr_Life1 = hurdleBar;
		objectives.LifeImage = lifeAndTime;
		objectives.MapCameras = mapCameras;
		gamePlay.scoreObject = score;
		gamePlay.joyStick = joyStick;
		gamePlay.healthBar = lifeBarScript;
		strip.ObjectiveTextt = objectiveText;
		strip.PlayButton = playButton;
		lifeBarScript.Blinking_Button = blinkingButton;
		lifeBarScript.Blink = blinkText;

		hunterScript.Gorrila_Object = creature;
		hunterScript.Cam2 = cam2;
		hunterScript.CamMain = cam1;
		hunterScript.Blood = blood;
		hunterScript.maleScream = Clip<AudioClip>("scream");
		hunterScript.fire = Clip<AudioClip>("fire");
		gangsterObjects.arrestAnimation = arrestAnimation;
		gangsterObjects.gangsters = thugs;
		gangsterObjects.player = player;

		gorrila.moveJoystickObject = joyStick;
		gorrila.GorrilaObject = creature;
		gorrila.DogObject = dog;
		gorrila.runsound = runSound;
		gorrila.vox = vox;
		gorrila.hunter = hunter;
		gorrila.cam1 = cam1;
		gorrila.cam2 = cam2;
		gorrila.camera = mainCamera;
		gorrila.clickSound = Clip<AudioClip>("click");
		collisionScript.scoreObject = scorePopup;
		collisionScript.blood = blood;
		collisionScript.cam1 = cam1;
		collisionScript.cam2 = cam2;
		collisionScript.healthBar = hurdleBar;
		collisionScript.Health_Increasing_Animals_text = blinkText;
		collisionScript.Blinking_Button = blinkingButton;
	}
}
