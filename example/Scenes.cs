/*
 * Builds every scene the game loads in plain code and registers each builder with Host under the
 * scene's name. Register must run before a scene is loaded; the four level names share the Level
 * builder, and Help builds nothing. Small helpers make named objects, blank named textures and GUI
 * textures, so Show prints readable names. Each builder creates the objects and components first,
 * then fills the scripts' public fields with references to one another, the wiring the scripts
 * read once they start.
 */
using System;
using ca.HenrySoftware.CoverFlow;
using UnityEngine;

/// <summary>
/// Builds each scene in code, as the engine's scene files would: the objects, their components and
/// every inspector reference. Textures, clips and prefabs are blank placeholders named after their field.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Scene names served by Level; each of the four builds the same track.
	/// </summary>
	public static readonly string[] Levels = { "slope_level_Rough 2", "slope_level_2", "slope_level_4", "slope_level_6" };
	static bool registered;

	public static void Register()
	{
		// Guard so a second call does not register the scenes again.
		if (registered)
			return;
		registered = true;
		Host.Register("FirstScreen", FirstScreen);
		Host.Register("Help", () => { });
		foreach (string level in Levels)
			Host.Register(level, Level);
		Host.Register("Ball", BallScene);
	}

	/// <summary>
	/// Every object gets a tag, "Untagged" unless one is given, and is parented only when a parent
	/// is passed; otherwise it stays at the root.
	/// </summary>
	static GameObject Obj(string name, Transform parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null)
			go.transform.parent = parent;
		return go;
	}

	/// <summary>
	/// A new object of that name carrying a single component of type T.
	/// </summary>
	static T Add<T>(string name, Transform parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// A texture with no content, only its name, which Show prints.
	/// </summary>
	static Texture2D Texture(string name) { return new Texture2D { name = name }; }

	/// <summary>
	/// Names run from 0, so Textures("bikeColor", 5) gives bikeColor0 to bikeColor4.
	/// </summary>
	static Texture2D[] Textures(string name, int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++)
			textures[i] = Texture(name + i);
		return textures;
	}

	/// <summary>
	/// The texture is named after the object. Passing enabled false builds screens that start
	/// hidden, such as the loading, pause and end screens.
	/// </summary>
	static GUITexture Gui(string name, Rect inset, bool enabled = true)
	{
		GUITexture t = Add<GUITexture>(name);
		t.texture = Texture(name);
		t.pixelInset = inset;
		t.enabled = enabled;
		return t;
	}

	static GUIText Text(string name, bool enabled = true)
	{
		GUIText t = Add<GUIText>(name);
		t.enabled = enabled;
		return t;
	}

	/// <summary>
	/// The renderer's material holds a blank texture named after the object, which Describe prints
	/// as the model's texture.
	/// </summary>
	static Renderer Model(string name, Transform parent)
	{
		Renderer r = Add<Renderer>(name, parent);
		r.material.mainTexture = Texture(name);
		return r;
	}

	/// <summary>
	/// Writes a non-public instance field by reflection. A misspelt name makes GetField return
	/// null, and SetValue then throws NullReferenceException.
	/// </summary>
	static void Serialized(object target, string field, object value)
	{
		target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
	}

	static void Common()
	{
		GameObject audio = Obj("Audio");
		audio.AddComponent<AudioSource>();
		AudioControllingScript sounds = audio.AddComponent<AudioControllingScript>();
		sounds.hit = new AudioClip { name = "hit" };
		sounds.enemyFall = new AudioClip { name = "enemyFall" };
		sounds.playerFall = new AudioClip { name = "playerFall" };
		sounds.buttonClick = new AudioClip { name = "buttonClick" };
		sounds.bikeStart = new AudioClip { name = "bikeStart" };
		sounds.changeBike = new AudioClip { name = "changeBike" };
		GameObject bridge = Obj("Bridge");
		bridge.AddComponent<JCBridge>();
		bridge.AddComponent<JCBridgeDevice>();
	}

	static Camera MainCamera()
	{
		// Tagged MainCamera so Camera.main finds it, placed 3 up and 8 back from the origin.
		GameObject cam = Obj("Main Camera", null, "MainCamera");
		cam.transform.position = new Vector3(0, 3, -8);
		return cam.AddComponent<Camera>();
	}

	static void Loading(out GUITexture screen, out GUIText text)
	{
		// The loading screen covers the whole 960 by 640 screen and starts disabled. The screen
		// and text are handed to the buttons that load another scene.
		screen = Gui("LoadingScreen", new Rect(0, 0, 960, 640), false);
		text = Text("LoadingText");
	}

	static void FirstScreen()
	{
		Common();
		MainCamera();
		Obj("Language").AddComponent<ConstantStrings>();
		Obj("Social").AddComponent<FacebookInterface>();
		GUITexture loadingScreen;
		GUIText loadingText;
		Loading(out loadingScreen, out loadingText);

		GameObject garage = Obj("GarageBike");
		ChangeColor skins = garage.AddComponent<ChangeColor>();
		garage.AddComponent<RotateBike>();
		// Five skins each for bike and rider; the five renderers below are children of the garage
		// bike.
		skins.PlayerCarColor_L = Textures("PlayerCarColor_L", 5);
		skins.CharacterColor = Textures("CharacterColor", 5);
		skins.PlayerBikeRenderer = Model("PlayerBikeRenderer", garage.transform);
		skins.PlayerBikeRenderer_tyre1 = Model("PlayerBikeRenderer_tyre1", garage.transform);
		skins.PlayerBikeRenderer_tyre2 = Model("PlayerBikeRenderer_tyre2", garage.transform);
		skins.characterRenderer1 = Model("characterRenderer1", garage.transform);
		skins.characterRenderer2 = Model("characterRenderer2", garage.transform);

		GUITexture help = Gui("Button_Help", new Rect(20, 20, 100, 50));
		Button_Help_load helpButton = help.gameObject.AddComponent<Button_Help_load>();
		help.gameObject.AddComponent<ButtonPressed>();
		helpButton.textureGlow = Texture("textureGlow");
		helpButton.loadingScreen = loadingScreen;
		helpButton.loadingText = loadingText;

		InstantiateAd ads = Add<InstantiateAd>("AdSpawner");
		ads.Ad_Mob = Host.Asset(Obj("Ad_Mob")).transform;

		Tutorial tutorial = Gui("TutorialBox", new Rect(20, 100, 40, 40)).gameObject.AddComponent<Tutorial>();
		tutorial.check = Texture("check");
		tutorial.uncheck = Texture("uncheck");

		FlowView shop = Add<FlowView>("Shop");
		shop.Mission_Number = Text("Mission_Number");
		shop.tick = Gui("Tick", new Rect(400, 200, 40, 40));
		shop.tickWrong = Texture("tickWrong");
		DetectTap tapDetector = Add<DetectTap>("TapDetector");
		tapDetector.TransparentScreen = Gui("TransparentScreen", new Rect(0, 0, 960, 640));
		tapDetector.DisableTouch = Obj("DisableTouch");
		// The touch blocker starts inactive.
		tapDetector.DisableTouch.SetActive(false);
		Restore restore = Gui("RestoreButton", new Rect(840, 20, 100, 50)).gameObject.AddComponent<Restore>();
		restore.normaltexture = Texture("normaltexture");
		restore.GlowTexture = Texture("GlowTexture");
		// Restore gets the very same screen and blocker as the tap detector, so both scripts
		// switch the same objects.
		restore.TransparentScreen = tapDetector.TransparentScreen;
		restore.DisableTouch = tapDetector.DisableTouch;
		Add<LevelUnlock_PaymentManager>("PaymentManager");
		Gui("PlayButton", new Rect(430, 20, 100, 50)).gameObject.AddComponent<PlayButtonMission>().selectingStartGateway = true;
		Add<MissionTexts>("MissionTexts");
	}

	static void Level()
	{
		Common();
		Camera cam = MainCamera();
		AutoCam autoCam = cam.gameObject.AddComponent<AutoCam>();
		GUITexture loadingScreen;
		GUIText loadingText;
		Loading(out loadingScreen, out loadingText);
		Obj("SideWalls", null, "SideWalls");
		Obj("Base", null, "Base");

		WaypointCircuit circuit = Add<WaypointCircuit>("Circuit");
		// The four corners make a 100 by 1000 rectangle, 2200 round, with the long sides along z.
		Vector3[] corners = { new Vector3(0, 0, 0), new Vector3(0, 0, 1000), new Vector3(100, 0, 1000), new Vector3(100, 0, 0) };
		circuit.waypoints = new Transform[corners.Length];
		for (int i = 0; i < corners.Length; i++)
		{
			circuit.waypoints[i] = Obj("Waypoint" + i, circuit.transform).transform;
			circuit.waypoints[i].position = corners[i];
		}

		// The player's bike: it rides on the throttle and crashes on the walls or the ground.
		GameObject playerCar = Obj("PlayerCar");
		CarController playerController = playerCar.AddComponent<CarController>();
		CarUserControl userControl = playerCar.AddComponent<CarUserControl>();
		playerCar.AddComponent<WaypointProgressTracker>().circuit = circuit;
		HitWalls hitWalls = playerCar.AddComponent<HitWalls>();
		Obj("PlayerBase", playerCar.transform, "PlayerBase");
		Transform playerRoot = Obj("PlayerRoot", playerCar.transform).transform;
		// The player's root starts inactive; HitWalls and KeysManager are both handed it below.
		playerRoot.gameObject.SetActive(false);
		Crash1 playerCrash = Add<Crash1>("PlayerCrash", playerCar.transform);
		Renderer bikeModel = Model("muscle_bike", playerCar.transform);
		// HitWalls holds both bike models, the root and the crash script, all children of
		// PlayerCar.
		hitWalls.bike = bikeModel.transform;
		hitWalls.bike2 = Model("muscle_bike2", playerCar.transform).transform;
		hitWalls.root = playerRoot;
		hitWalls.crash1Script = playerCrash;

		GameObject rider = Obj("Player", playerCar.transform);
		rider.AddComponent<Animation>();
		AnimationPlaying playing = rider.AddComponent<AnimationPlaying>();
		playing.crash1Script = playerCrash;
		playing.Player = rider.transform;
		playing.helpTexture = Gui("HelpTexture", new Rect(0, 0, 960, 640), false);
		// Four weapon slots a side, left empty: the arrays hold nulls, not objects.
		playing.RightWeapons = new GameObject[4];
		playing.LeftWeapons = new GameObject[4];
		ChangePlayerColor playerColor = rider.AddComponent<ChangePlayerColor>();
		playerColor.muscle_bike = bikeModel;
		// The second skin target is the renderer of the bike2 model made for HitWalls, so both
		// scripts point at the same model.
		playerColor.muscle_bike2 = hitWalls.bike2.renderer;
		playerColor.muscle_char1 = Model("muscle_char1", rider.transform);
		playerColor.muscle_char2 = Model("muscle_char2", rider.transform);
		playerColor.bikeColor = Textures("bikeColor", 5);
		playerColor.CharacterColor = Textures("CharacterColor", 5);
		Head head = Add<Head>("Head", rider.transform);
		// Head's trans is its own transform, and Head reads the player's CarController.
		head.trans = head.transform;
		head.carControllerScript = playerController;

		Weapon weapons = Add<Weapon>("Weapons", rider.transform);
		weapons.animationPlayingScript = playing;
		weapons.RightWeapon = new GameObject[6];
		weapons.LeftWeapon = new GameObject[6];
		weapons.weponsName = new string[6];
		// Six weapons, each a pair of inactive right and left objects under the rider, named by
		// index from Weapon0 to Weapon5.
		for (int i = 0; i < 6; i++)
		{
			weapons.weponsName[i] = "Weapon" + i;
			weapons.RightWeapon[i] = Obj("RightWeapon" + i, rider.transform);
			weapons.LeftWeapon[i] = Obj("LeftWeapon" + i, rider.transform);
			weapons.RightWeapon[i].SetActive(false);
			weapons.LeftWeapon[i].SetActive(false);
		}

		// The punch button and the two triggers beside the rider. The left trigger holds an
		// enemy's right side (hit_enemyRight), the right trigger an enemy's left side.
		GUITexture punch = Gui("PunchButton", new Rect(780, 20, 160, 160));
		RightHit rightHit = punch.gameObject.AddComponent<RightHit>();
		rightHit.fadeGlow = Texture("fadeGlow");
		rightHit.fadeOut = Texture("fadeOut");
		rightHit.fadeIn = Texture("fadeIn");
		rightHit.playButton = punch;
		PunchHit leftTrigger = Add<PunchHit>("PunchTriggerLeft", rider.transform);
		PunchHit rightTrigger = Add<PunchHit>("PunchTriggerRight", rider.transform);
		// Both triggers report to the one punch button script.
		leftTrigger.rightHitScript = rightHit;
		rightTrigger.rightHitScript = rightHit;
		rightHit.punchHitScriptR = leftTrigger;
		rightHit.punchHitScriptL = rightTrigger;
		playing.punchHitScriptLeft = leftTrigger;
		playing.punchHitScriptRight = rightTrigger;
		Gui("LeftHitButton", new Rect(20, 20, 160, 160)).gameObject.AddComponent<LeftHit>();
		Gui("HandButton", new Rect(400, 20, 160, 100)).gameObject.AddComponent<HandTexture>();

		// Four rivals, each with its rider, its two sides (Cube1-Cube4 left, Cube5-Cube8 right)
		// and its crash trigger.
		AnimationController[] riders = new AnimationController[4];
		// Rivals count from 1 in names and from 0 in arrays. For i = 2 the car is ComputerCar-2,
		// placed at GetRoutePoint(40) with progressDistance 40, with sides Cube2 and Cube6, and it
		// sits at riders[1] with carIndex 1.
		for (int i = 1; i <= 4; i++)
		{
			GameObject car = Obj("ComputerCar-" + i);
			car.transform.position = circuit.GetRoutePoint(20 * i).position;
			CarController controller = car.AddComponent<CarController>();
			WaypointProgressTracker tracker = car.AddComponent<WaypointProgressTracker>();
			tracker.circuit = circuit;
			// progressDistance starts at the same 20 * i used to place the car.
			tracker.progressDistance = 20 * i;
			SpawnEnemyBike spawn = car.AddComponent<SpawnEnemyBike>();
			Transform bike = Obj("EnemyBike-" + i, car.transform).transform;
			GameObject enemyRider = Obj("EnemyRider-" + i, bike);
			enemyRider.AddComponent<Animation>();
			riders[i - 1] = enemyRider.AddComponent<AnimationController>();
			riders[i - 1].crashScript = Add<Crash>("EnemyCrash-" + i, bike);
			Obj("Cube" + i, bike, "EnemyLeftSide");
			Obj("Cube" + (i + 4), bike, "EnemyRightSide");
			spawn.carIndex = i - 1;
			spawn.enemyAnim = riders[i - 1];
			spawn.animationPlayingScript = playing;
			spawn.carControllerScript = controller;
			spawn.trackProgressScript = tracker;
			spawn.bike = bike;
			spawn.bike2 = Obj("EnemyBike2-" + i, car.transform).transform;
			spawn.root = Obj("EnemyRoot-" + i, car.transform).transform;
			// The second bike model and the root start inactive, as the player's root does.
			spawn.bike2.gameObject.SetActive(false);
			spawn.root.gameObject.SetActive(false);
			spawn.player = playerCar.transform;
			// Each rival's target is a separate object at the scene root.
			spawn.target = Obj("Target-" + i).transform;
		}
		// The four riders also go into AnimationPlaying's four separate fields, rider 1 first.
		playing.animationControllerScript1 = riders[0];
		playing.animationControllerScript2 = riders[1];
		playing.animationControllerScript3 = riders[2];
		playing.animationControllerScript4 = riders[3];

		// The bike's readout, front wheel, mudguard, fork and a skid mark left on the road.
		Text("CarGUI").gameObject.AddComponent<CarGUI>().car = playerController;
		Wheel wheel = Add<Wheel>("FrontWheel", playerCar.transform);
		wheel.car = playerController;
		wheel.wheelModel = Obj("FrontWheelModel", playerCar.transform).transform;
		// Front wheel model, mudguard and fork sit 0.8, 0.8 and 0.7 forward of the bike's origin,
		// at heights 0.3, 0.6 and 0.5.
		wheel.wheelModel.localPosition = new Vector3(0, 0.3f, 0.8f);
		Mudguard mudguard = Add<Mudguard>("Mudguard", playerCar.transform);
		mudguard.transform.localPosition = new Vector3(0, 0.6f, 0.8f);
		mudguard.wheel = wheel;
		Suspension fork = Add<Suspension>("Suspension", playerCar.transform);
		fork.transform.localPosition = new Vector3(0, 0.5f, 0.7f);
		fork.wheel = wheel;
		// The skid trail is a root object, not a child of the bike.
		Renderer skid = Model("SkidTrail", null);
		SkidTrail trail = skid.gameObject.AddComponent<SkidTrail>();
		// persistTime and fadeDuration are non-public, so they are set to 1 and 2 through
		// Serialized.
		Serialized(trail, "persistTime", 1f);
		Serialized(trail, "fadeDuration", 2f);

		// The continue with keys: alert, end screen (a tap on it declines), continue and buy.
		KeysManager keys = Add<KeysManager>("Keys");
		keys.keysAlert = Gui("KeysAlert", new Rect(280, 170, 400, 300), false).transform;
		keys.keysHeart = Gui("KeysHeart", new Rect(300, 380, 60, 60), false).transform;
		keys.continueButton = Gui("ContinueButton", new Rect(500, 200, 140, 60), false);
		keys.continueButton.gameObject.AddComponent<btn_GameContinue>();
		// The keys button is the continue button itself, not a third object.
		keys.keysButton = keys.continueButton;
		// Buy and continue share one inset, and all of these start hidden.
		keys.buyButton = Gui("BuyButton", new Rect(500, 200, 140, 60), false);
		keys.buyButton.gameObject.AddComponent<btn_GameBuy>();
		keys.endScreen = Gui("EndScreen", new Rect(320, 200, 140, 60), false);
		keys.endGameScript = keys.endScreen.gameObject.AddComponent<EndGame>();
		keys.hideBg = Obj("HideBg").transform;
		// The label prefab gets a GUIText before its transform is handed to KeysManager.
		GameObject label = Host.Asset(Obj("Label"));
		label.AddComponent<GUIText>();
		keys.labelPrefab = label.transform;
		keys.autocamScript = autoCam;
		keys.animationPlayingScript = playing;
		keys.player = rider.transform;
		keys.maincamera = cam.transform;
		keys.carUserScript = userControl;
		keys.root = playerRoot;

		// The end of the round, pause and restart.
		Gui("EndGameScreen", new Rect(0, 0, 960, 640), false).gameObject.AddComponent<EndGameScreen>();
		Text("HighScoreText", false).gameObject.AddComponent<HighScore>();
		MainMenuButton mainMenu = Gui("MainMenuButton", new Rect(0, 0, 80, 80), false).gameObject.AddComponent<MainMenuButton>();
		mainMenu.loadingScreen = loadingScreen;
		mainMenu.loadingText = loadingText;
		RetryButton retry = Gui("RetryButton", new Rect(0, 0, 80, 80), false).gameObject.AddComponent<RetryButton>();
		retry.loadingScreen = loadingScreen;
		retry.loadingText = loadingText;
		Gui("Restart", new Rect(430, 300, 100, 50), false).gameObject.AddComponent<Restart>();
		Gui("PauseButton", new Rect(900, 580, 50, 50)).gameObject.AddComponent<PauseButton>();
		Gui("PauseScreen", new Rect(0, 0, 960, 640), false).gameObject.AddComponent<PauseScreen>();
		GUIText pausedText = Text("PauseText", false);
		// The pause text is copied from ConstantStrings.Pause_String when the scene is built, so
		// it holds whatever that string is at that moment.
		pausedText.text = ConstantStrings.Pause_String;
		pausedText.gameObject.AddComponent<PauseScreenText>();
		Gui("ResumeButton", new Rect(430, 260, 100, 50)).gameObject.AddComponent<ResumeButton>();
	}

	static void BallScene()
	{
		// Turning the camera 90 degrees about y makes it look along +x. The ball scene builds
		// neither the audio nor the bridge objects.
		MainCamera().transform.rotation = Quaternion.Euler(0, 90, 0);
		GameObject ball = Obj("Ball");
		ball.AddComponent<Ball>();
		ball.AddComponent<BallUserControl>();
	}
}
