// The game's scenes, built in code as the scene files would hold them: the objects the scripts
// find by name, their components, and the values the inspector would set. Missing art and sound
// are blank placeholders with a name.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Engine.Load calls this through Application.sceneBuilder after it has destroyed the old
	/// objects. An unknown level builds nothing and is only reported.
	/// </summary>
	public static void Build(string level)
	{
		Console.WriteLine("scene " + level);
		switch (level)
		{
			case "Splash": Splash(); break;
			case "ShadowsDetect": ShadowsDetect(); break;
			case "selectCar": SelectCar(); break;
			// The Loading scene is a single object that carries only a SplashScreen script.
			case "Loading": new GameObject("Loading").AddComponent<SplashScreen>(); break;
			case "pruebaterreno3ds": Race(); break;
			default: Console.WriteLine("no scene " + level); break;
		}
	}

	/// <summary>
	/// The new GameObject registers itself with the engine when it is constructed, so
	/// GameObject.Find can see it as soon as this returns.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

	/// <summary>
	/// The shown flag becomes the panel's enabled flag, which is the only thing the panel scripts
	/// toggle.
	/// </summary>
	static UIPanel Panel(string name, bool shown)
	{
		UIPanel panel = Add<UIPanel>(name);
		panel.enabled = shown;
		return panel;
	}

	/// <summary>
	/// The on flag becomes the collider's enabled flag. x and y set the object's position, with z
	/// left at 0.
	/// </summary>
	static BoxCollider Button(string name, bool on, float x = 0, float y = 0)
	{
		BoxCollider box = Add<BoxCollider>(name);
		box.enabled = on;
		box.transform.position = new Vector3(x, y, 0);
		return box;
	}

	static Texture2D Art(string name) { return new Texture2D { name = name }; }

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// Every script sits on the camera. The splash control gets its two panels assigned directly
	/// here instead of finding them by name, and only PanelPulsar starts visible.
	/// </summary>
	static void Splash()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		SplashScreenControl control = camera.AddComponent<SplashScreenControl>();
		control.panelPulsar = Panel("PanelPulsar", true);
		control.panelIXVARO = Panel("PanelIXVARO", false);
		camera.AddComponent<cargaPlayerPref>();
		camera.AddComponent<UnityAdsCheck>();
	}

	/// <summary>
	/// The light is built with hard shadows, and the three labels are handed straight to the
	/// detector's fields.
	/// </summary>
	static void ShadowsDetect()
	{
		Add<Light>("Directional light").shadows = LightShadows.Hard;
		SetShadowsFalla detect = Add<SetShadowsFalla>("ShadowsDetect");
		detect.guiInfo = Add<UILabel>("LabelInfo");
		detect.guiNoShadows = Add<UILabel>("LabelNoShadows");
		detect.guiWithShadows = Add<UILabel>("LabelWithShadows");
	}

	/// <summary>
	/// Scripts run Main on the first frame after the scene is built, so every object their Find
	/// calls need already exists, whatever order it is created in below.
	/// </summary>
	static void SelectCar()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<SelectCarCamera>();
		camera.AddComponent<CarsData>();
		camera.AddComponent<PanelsManager>();
		Add<UILabel>("LabelCar");
		// Together these cover the 18 panel names that PanelsManager.Main looks up by name:
		// PanelCars, Panel and the 16 hidden ones below.
		foreach (string panel in new[] { "PanelCars", "Panel" }) Panel(panel, true);
		foreach (string panel in new[] { "NotEnough", "GetCoins", "Sure", "SureTunning", "Tunning", "NotPistons", "NeedStage", "Quit", "Items", "Seasson1", "Stage1", "Stage2", "Stage3", "GoRace", "Credits", "Networking" })
			Panel("Panel" + panel, false);

		Button("ButtonArrowLeft", true).gameObject.AddComponent<botonarrowLeft>();
		// Five cars here matches the five names in CarsData.cars and the five mini car buttons.
		Button("ButtonArrowRight", true).gameObject.AddComponent<botonArrowRight>().cantidadAutosExistentes = 5;
		// The sprites are children of the arrow buttons so that PanelsManager.ClosePanelCars can
		// find them with GetComponentInChildren. The buttons were created just above and are
		// active, so Find succeeds.
		Add<UISprite>("SpriteArrowLeft").transform.parent = GameObject.Find("ButtonArrowLeft").transform;
		Add<UISprite>("SpriteArrowRight").transform.parent = GameObject.Find("ButtonArrowRight").transform;
		// Mini car buttons are numbered 1 to 5, the same count-from-1 numbering as carNumber.
		for (int car = 1; car <= 5; car++) Add<botonarrowMiniCars>("MiniCar" + car).autoNumero = car;
		Button("BotonGoRaceCar", true).gameObject.AddComponent<botonSelectCar>();
		Add<AudioSource>("TypeWritter");

		Add<botonMusic>("ButtonMusic");
		Add<UISprite>("musicOn");
		Add<UISprite>("musicOff");
		Add<AudioSource>("CatoLoop").clip = Clip("CatoLoop");
		Add<UIAnchor>("Banner").gameObject.AddComponent<bannerUp>().relativeOffset = -0.56f;
		Add<botonGenerico>("ButtonRace").scene = "Loading";
		Add<botonQuit>("ButtonQuit");
		Add<RevMobSampleAppJavaScript>("RevMobGO").loadWhat = "game";

		GameObject light = new GameObject("Directional light");
		light.AddComponent<Light>();
		light.AddComponent<SelectLevelCamera>().selectedRival = "Rival1";
		// The plates' x values are plate * 240 - 120, which gives 120, 360, 600 and 840. On the
		// 960 by 540 screen this spaces four 200 by 100 plates evenly at height 270.
		for (int plate = 1; plate <= 4; plate++) Button("placaLevel" + plate, true, plate * 240 - 120, 270).size = new Vector3(200, 100, 1);
		Add<botonTouch>("LevelPlates");
	}

	/// <summary>
	/// The LevelManager object carries the race's managers. Other scripts reach them by finding
	/// that name; ApplyDamage, for example, takes its StatusManager from there.
	/// </summary>
	static void Race()
	{
		GameObject manager = new GameObject("LevelManager");
		LevelManager level = manager.AddComponent<LevelManager>();
		level.circuitName = "JRTen";
		level.raceType = "timeTrial";
		manager.AddComponent<TunningCar>();
		// The race starts without nitro installed.
		manager.AddComponent<StatusManager>().isNitroInstalled = false;
		manager.AddComponent<PanelsManagerInGame>().blinkTime = 0.15f;
		manager.AddComponent<FinishManager>();
		CoinsAndXpManager reward = manager.AddComponent<CoinsAndXpManager>();
		reward.coins = 150;
		reward.xp = 40;
		manager.AddComponent<AutoRespawn>();
		manager.AddComponent<CamaraManager>();
		StatusBarsGui bars = manager.AddComponent<StatusBarsGui>();
		bars.textureHealth = Art("BarHealth");
		bars.matHealth = new Material { name = "MatHealth" };
		bars.textureNitro = Art("BarNitro");
		bars.matNitro = new Material { name = "MatNitro" };
		// The health and nitro bars share their x, width and height and differ only in y.
		bars.xHealth = 40; bars.yHealth = 30; bars.wHealth = 4; bars.hHealth = 20;
		bars.xNitro = 40; bars.yNitro = 12; bars.wNitro = 4; bars.hNitro = 20;

		GameObject player = new GameObject("Player");
		CarControl car = player.AddComponent<CarControl>();
		car.motorMax = 8;
		car.motorPerformancePeak = 4.5f;
		car.brakeForceFactor = 2.07f;
		player.AddComponent<CarSound>();
		player.AddComponent<CarDamage>();
		player.AddComponent<CarSettings>();
		player.AddComponent<Rigidbody>().mass = 1000;
		// Body is a child of Player, so deactivating Player also makes Body inactive through
		// activeInHierarchy.
		Add<ApplyDamage>("Body").transform.parent = player.transform;
		foreach (string wheel in new[] { "WheelFL", "WheelFR", "WheelRR", "WheelRL" })
		{
			WheelCollider collider = Add<WheelCollider>(wheel);
			collider.suspensionDistance = 0.1f;
			collider.suspensionSpring = new JointSpring { spring = 5500, damper = 50 };
		}
		Add<Camera>("camChase").transform.position = new Vector3(0, 3, -8);
		// Play only marks the engine sound as playing; no audio is produced.
		Add<AudioSource>("Engine").Play();

		foreach (string panel in new[] { "Panel HUD", "Panel Pause", "Panel Results", "Panel Reward", "PanelSelectDir" }) Panel(panel, true);
		// These five panels start hidden, while the five on the line above start shown.
		foreach (string panel in new[] { "PanelNoNitro", "PanelDiff", "Panel Die", "PanelLoading", "PanelTimeOut" }) Panel(panel, false);
		foreach (string button in new[] { "acelerador", "freno", "pauseButton", "ButtonMainMenu", "ButtonRestartPause", "ButtonResume", "PopupListCamera", "ButtonHome", "ButtonRestart", "ButtonLeft", "ButtonRight", "ButtonVolantin", "ButtonClose", "SliderSensivity" })
			Button(button, true);
		// The two die buttons start with their colliders disabled.
		Button("ButtonMainMenuDie", false);
		Button("ButtonRestartPauseDie", false);
		Button("handBrake", true).gameObject.AddComponent<botonHandBrake>();
		Button("nitroButton", true).gameObject.AddComponent<botonNitro>();
		Button("shiftGear", true).gameObject.AddComponent<botonPalancaCambio>();
		Button("ButtonNext", true).gameObject.AddComponent<botonNext>();

		GameObject wheelGui = new GameObject("Volante GUI");
		RotableGui rotable = wheelGui.AddComponent<RotableGui>();
		rotable.volante500Abarth = Art("volante500Abarth");
		rotable.volanteMiniCooper = Art("volanteMiniCooper");
		rotable.volanteBMW135i = Art("volanteBMW135i");
		rotable.volanteFiesta = Art("volanteFiesta");
		rotable.volanteGT3 = Art("volanteGT3");
		rotable.ScreenpointToAlign = AlignmentScreenpoint.BottomLeft;
		wheelGui.AddComponent<SteeringWheel>();
		Add<UISprite>("NoNitro");
		Add<AudioSource>("NitroNotInstalled");
		Add<UISprite>("ShiftForward");
		Add<UISprite>("ShiftReverse");
		Add<AudioSource>("GearShiftSound");
		// LabelTimeOut becomes a child of the TimeOut object, so it is inactive whenever TimeOut
		// is.
		Add<UILabel>("LabelTimeOut").transform.parent = Add<TiltTimeOut>("TimeOut").transform;

		AudioSource music = Add<AudioSource>("Music");
		music.clip = Clip("RaceMusic");
		// SwitchSound gets two clips besides the music source's own RaceMusic clip.
		music.gameObject.AddComponent<SwitchSound>().myAudioClip = new[] { Clip("Valvatro"), Clip("JRTen") };
		Add<AudioSource>("RivalEngine").gameObject.AddComponent<Reward>();
		RotateAroundCamera orbit = Add<RotateAroundCamera>("OrbitCamera");
		orbit.transform.position = new Vector3(10, 2, 0);
		// The orbit camera starts at (10, 2, 0) and targets the player's transform.
		orbit.target = player.transform;
		Add<RevMobSampleAppJavaScript>("RevMobGO").loadWhat = "menu";
		GameObject checkpoint = new GameObject("Checkpoint");
		checkpoint.AddComponent<checkSecurePlayer>();
		checkpoint.AddComponent<checkSecureRival>();
		checkpoint.AddComponent<TriggerRigidBody>();
	}
}
