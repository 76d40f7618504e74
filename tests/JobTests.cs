/*
 * Runs the host's scenes and checks what their scripts leave behind: saved prefs, enabled panels,
 * sprites and colliders, label text, audio and car values. Every test begins with Game.Launch or
 * Game.Start, so it gets a fresh prefs file. It then advances time with Game.Wait and reaches
 * objects by name through Game.Send or Game.Tap. Most timings are checked on both sides of the
 * expected moment, so a step one frame early or late fails. Game.ReadSaved reloads the prefs file,
 * so an assert after it sees only what a script saved. The tests share Engine state and run one at
 * a time.
 */
using UnityEngine;
using Xunit;

/// <summary>One short test for each job the scripts offer, run through the host's scenes.</summary>
public class JobTests
{
	/// <summary>
	/// Checks the first-launch path. The splash writes every default and then moves to the shadow
	/// test rather than the menu.
	/// </summary>
	[Fact]
	public void FirstLaunchSavesDefaultsThenDetectsShadows()
	{
		Game.Launch();
		// Splash is still loaded at 9.6 s and has moved on by 9.8 s, so the defaults must be
		// written within the first 9.6 s.
		Game.Wait(9.6f);
		// Reloading drops anything that was set but not saved, so the asserts below prove the
		// defaults reached the prefs file.
		Game.ReadSaved();
		Assert.Equal("yes", PlayerPrefs.GetString("500abarthOwned"));
		Assert.Equal("no", PlayerPrefs.GetString("911GT3Owned"));
		Assert.Equal("500abarth", PlayerPrefs.GetString("selectedCar"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("Sensivity"));
		Assert.Equal("arrows", PlayerPrefs.GetString("Direccion"));
		Assert.Equal("on", PlayerPrefs.GetString("music"));
		Assert.Equal(306f, PlayerPrefs.GetFloat("BMW135iHP"));
		// Only presence is checked for these three keys; their values are left out of this test.
		Assert.True(PlayerPrefs.HasKey("FiestaTurbo") && PlayerPrefs.HasKey("coins") && PlayerPrefs.HasKey("xp"));
		Assert.Equal("Splash", Application.loadedLevelName);
		// At 9.8 s a first launch goes to ShadowsDetect, where a later launch goes to selectCar.
		Game.Wait(0.2f);
		Assert.Equal("ShadowsDetect", Application.loadedLevelName);
	}

	/// <summary>
	/// Checks the later-launch path. The save is updated in place and the splash goes straight to
	/// the car menu.
	/// </summary>
	[Fact]
	public void LaterLaunchUpdatesTheSaveThenOpensTheMenu()
	{
		Game.Launch();
		// Because notFirstBoot is saved before the first frame, the splash takes the later-launch
		// path.
		PlayerPrefs.SetInt("notFirstBoot", 0);
		// These seeds show that an update keeps the coin count while it overwrites the old "free"
		// price of MiniCooper with "u$s 3".
		PlayerPrefs.SetInt("coins", 500);
		PlayerPrefs.SetString("MiniCooperCost", "free");
		Game.Wait(9.6f);
		Assert.Equal("no", PlayerPrefs.GetString("911GT3Owned"));
		Assert.Equal(381f, PlayerPrefs.GetFloat("911GT3HP"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("Sensivity"));
		Assert.Equal("arrows", PlayerPrefs.GetString("Direccion"));
		Assert.Equal(500, PlayerPrefs.GetInt("coins"));
		Assert.Equal("u$s 3", PlayerPrefs.GetString("MiniCooperCost"));
		// A later launch never writes music, unlike a first launch, which saves "on".
		Assert.False(PlayerPrefs.HasKey("music"));
		Assert.Equal("Splash", Application.loadedLevelName);
		Game.Wait(0.2f);
		Assert.Equal("selectCar", Application.loadedLevelName);
	}

	[Fact]
	public void SplashHidesTheFirstPanelShowsTheLogoThenFades()
	{
		Game.Launch();
		// Both panels are fetched before any frame runs, so each assert reads the live state at
		// its moment.
		UIPanel pulsar = Game.Get<UIPanel>("PanelPulsar"), logo = Game.Get<UIPanel>("PanelIXVARO");
		// The waits add up to 3.9 s and then 4.1 s, which brackets the moment when PanelPulsar is
		// hidden.
		Game.Wait(3.9f);
		Assert.True(pulsar.enabled);
		Game.Wait(0.2f);
		Assert.False(pulsar.enabled);
		// At 4.1 s the logo panel is still hidden; by 5.1 s it shows.
		Assert.False(logo.enabled);
		Game.Wait(1);
		Assert.True(logo.enabled);
		Game.Wait(2.9f);
		// At 8.0 s the logo is still at full alpha and at 8.5 s it lies in 0.6–0.8, so the fade
		// starts between those times.
		Assert.Equal(1f, logo.alpha);
		Game.Wait(0.5f);
		Assert.InRange(logo.alpha, 0.6f, 0.8f);
	}

	[Fact]
	public void ShadowDetectionMeasuresSavesAndMovesOn()
	{
		// Start returns before the scene's first frame, so every wait below counts from the
		// scene's start.
		Game.Start("ShadowsDetect");
		UILabel info = Game.Get<UILabel>("LabelInfo");
		// LabelInfo is hidden at 1.1 s and shown by 2.1 s.
		Game.Wait(1.1f);
		Assert.False(info.enabled);
		Game.Wait(1);
		Assert.True(info.enabled);
		// At 17.9 s both readings are shown and the scene has not moved on; by 18.1 s it has
		// loaded selectCar.
		Game.Wait(15.8f);
		// Every frame here has the same length, so both phases read 50 fps and shadows stay on.
		// RuleTests gives the shadow phase longer frames to reach the off branch.
		Assert.Equal("FPS with Shadows 50", Game.Get<UILabel>("LabelWithShadows").text);
		Assert.Equal("FPS no Shadows 50", Game.Get<UILabel>("LabelNoShadows").text);
		Assert.Equal("ShadowsDetect", Application.loadedLevelName);
		Game.Wait(0.2f);
		Assert.Equal("selectCar", Application.loadedLevelName);
		Game.ReadSaved();
		Assert.Equal("on", PlayerPrefs.GetString("shadows"));
		Assert.Equal("done", PlayerPrefs.GetString("shadowstest"));
	}

	[Fact]
	public void MusicButtonTurnsTheLoopOffAndOn()
	{
		Game.Start("selectCar");
		// One frame lets the menu's scripts start the loop and set the sprites before they are
		// read.
		Game.Wait(0.02f);
		AudioSource loop = Game.Get<AudioSource>("CatoLoop");
		Assert.True(loop.isPlaying && Game.Get<UISprite>("musicOn").enabled && !Game.Get<UISprite>("musicOff").enabled);
		// Send calls OnClick at once, so the new state is checked without a frame in between.
		Game.Send("ButtonMusic", "OnClick");
		Assert.True(!loop.isPlaying && !Game.Get<UISprite>("musicOn").enabled && Game.Get<UISprite>("musicOff").enabled);
		// After the reload, "off" is still there, so the click saved it rather than just setting
		// it.
		Game.ReadSaved();
		Assert.Equal("off", PlayerPrefs.GetString("music"));
		Game.Send("ButtonMusic", "OnClick");
		Assert.True(loop.isPlaying && Game.Get<UISprite>("musicOn").enabled);
	}

	[Fact]
	public void ArrowsStepThroughTheCarsAndHideAtTheEnds()
	{
		Game.Start("selectCar");
		Game.Wait(0.02f);
		SelectCarCamera cars = Game.Get<SelectCarCamera>("Main Camera");
		BoxCollider left = Game.Get<BoxCollider>("ButtonArrowLeft"), right = Game.Get<BoxCollider>("ButtonArrowRight");
		Assert.Equal("500abarth", cars.selectedCar);
		// With the first car selected, the left arrow's collider and sprite are both off.
		Assert.False(left.enabled || Game.Get<UISprite>("SpriteArrowLeft").enabled);
		// Send reaches the object even with its collider disabled. After this left click at the
		// first car, carNumber reads 1.
		Game.Send("ButtonArrowLeft", "OnClick");
		Assert.Equal(1, cars.carNumber);
		Game.Send("ButtonArrowRight", "OnClick");
		// selectedCar and the label are read after one frame, while carNumber was read straight
		// after its click.
		Game.Wait(0.02f);
		Assert.Equal("MiniCooper", cars.selectedCar);
		// The label joins the price and the horsepower as "price - HP HP".
		Assert.Equal("u$s 3 - 175 HP", Game.Get<UILabel>("LabelCar").text);
		Assert.True(left.enabled && right.enabled);
		// Four more right clicks leave carNumber at 5, 911GT3, with the right arrow's collider and
		// sprite both off.
		for (int i = 0; i < 4; i++) Game.Send("ButtonArrowRight", "OnClick");
		Game.Wait(0.02f);
		Assert.Equal(5, cars.carNumber);
		Assert.Equal("911GT3", cars.selectedCar);
		Assert.False(right.enabled || Game.Get<UISprite>("SpriteArrowRight").enabled);
		Game.Wait(1);
		// Sampled at whole seconds, the left arrow's sprite is yellow one second later and white
		// the second after that.
		Assert.Equal(Color.yellow, Game.Get<UISprite>("SpriteArrowLeft").color);
		Game.Wait(1);
		Assert.Equal(Color.white, Game.Get<UISprite>("SpriteArrowLeft").color);
	}

	[Fact]
	public void MiniCarButtonJumpsToItsCarAndShowsTheCarPanels()
	{
		Game.Start("selectCar");
		Game.Wait(0.02f);
		// Pressing the go button first and then forcing PanelNotEnough on leaves panels up that
		// the mini car button must hide again.
		Game.Send("BotonGoRaceCar", "OnMouseUp");
		Game.Get<UIPanel>("PanelNotEnough").enabled = true;
		// MiniCar4 selects Fiesta directly, with no arrow stepping.
		Game.Send("MiniCar4", "OnClick");
		Assert.Equal("Fiesta", Game.Get<SelectCarCamera>("Main Camera").selectedCar);
		Assert.True(Game.Shown("PanelCars") && Game.Shown("Panel"));
		Assert.False(Game.Shown("PanelSeasson1") || Game.Shown("PanelNotEnough") || Game.Shown("PanelNetworking"));
		Game.Wait(0.02f);
		// After a frame the left arrow is enabled, as it is whenever the selection is away from
		// the first car.
		Assert.True(Game.Get<BoxCollider>("ButtonArrowLeft").enabled);
	}

	[Fact]
	public void SelectCarSavesItAndOpensTheSeasons()
	{
		Game.Start("selectCar");
		Game.Wait(0.02f);
		// A single right step from 500abarth selects MiniCooper, which the test later finds saved
		// as selectedCar.
		Game.Send("ButtonArrowRight", "OnClick");
		Game.Send("BotonGoRaceCar", "OnMouseUp");
		Game.Wait(0.02f);
		// After one frame the typewriter sound plays and the car chooser is hidden in favour of
		// the first season's panel.
		Assert.True(Game.Get<AudioSource>("TypeWritter").isPlaying);
		Assert.Null(GameObject.Find("BotonGoRaceCar"));
		Assert.False(Game.Shown("PanelCars") || Game.Shown("Panel"));
		Assert.False(Game.Get<BoxCollider>("ButtonArrowLeft").enabled || Game.Get<UISprite>("SpriteArrowRight").enabled);
		Assert.True(Game.Shown("PanelSeasson1"));
		Game.ReadSaved();
		Assert.Equal("MiniCooper", PlayerPrefs.GetString("selectedCar"));
	}

	[Fact]
	public void BannerSlidesWithTheSeasons()
	{
		Game.Start("selectCar");
		bannerUp banner = Game.Get<bannerUp>("Banner");
		// The offset is about -0.51 at 0.5 s and about -0.438 at 1.5 s, so the banner slides up.
		// The go button then sends it down to about -0.56 within a second.
		Game.Wait(0.5f);
		Assert.InRange(banner.relativeOffset, -0.52f, -0.5f);
		Game.Wait(1);
		Assert.InRange(banner.relativeOffset, -0.44f, -0.437f);
		// bannerUp's value is copied exactly into the Banner anchor's y offset.
		Assert.Equal(banner.relativeOffset, Game.Get<UIAnchor>("Banner").relativeOffset.y);
		Game.Send("BotonGoRaceCar", "OnMouseUp");
		Game.Wait(1);
		Assert.InRange(banner.relativeOffset, -0.563f, -0.56f);
	}

	[Fact]
	public void LevelPlateTapsSelectOpenAndStartTheRace()
	{
		Game.Start("selectCar");
		// Each Tap holds a began touch for 0.02 s. The first tap at (360, 270) selects level 2,
		// the second opens the plate and starts its timer, and a third 0.2 s later loads the race.
		Game.Tap(360, 270);
		Assert.Equal(2, Game.Get<SelectLevelCamera>("Directional light").levelNumber);
		Game.Tap(360, 270);
		Assert.True(Game.Get<botonTouch>("LevelPlates").timeRunning);
		Game.Wait(0.2f);
		Game.Tap(360, 270);
		Assert.Equal("pruebaterreno3ds", Application.loadedLevelName);
		Game.ReadSaved();
		// The tapped plate also saves its rival.
		Assert.Equal("Rival1", PlayerPrefs.GetString("selectedRival"));
	}

	[Fact]
	public void SceneButtonLoadsTheRaceThroughLoading()
	{
		Game.Start("selectCar");
		Game.Send("ButtonRace", "OnClick");
		// The race scene is reached by way of Loading, one frame in each.
		Game.Wait(0.02f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Game.Wait(0.02f);
		Assert.Equal("pruebaterreno3ds", Application.loadedLevelName);
	}

	[Fact]
	public void QuitButtonQuitsAfterAFifthOfASecond()
	{
		Game.Start("selectCar");
		Game.Send("ButtonQuit", "OnPress");
		// Quit has not happened at 0.16 s but has by 0.22 s, so it comes about 0.2 s after the
		// press.
		Game.Wait(0.16f);
		Assert.False(Application.quit);
		Game.Wait(0.06f);
		Assert.True(Application.quit);
	}

	[Theory]
	[InlineData("selectCar", "game", "ShowFullScreen", "Loading")]
	[InlineData("selectCar", "game", "LinkRevMob", "Loading")]
	[InlineData("selectCar", "game", "UserClickedInTheAd", "Loading")]
	[InlineData("pruebaterreno3ds", "menu", "UserClosedTheAd", "selectCar")]
	[InlineData("pruebaterreno3ds", "menu", "ShowFullScreen", "selectCar")]
	[InlineData("selectCar", "shop", "ShowFullScreen", "selectCar")]
	public void AdThatFailsOrEndsMovesOnByLoadWhat(string scene, string loadWhat, string message, string next)
	{
		// In every row the ad path ends by loading next within one frame of the message; the
		// RevMob stub answers any Show or Open with AdDidFail at once.
		Game.Start(scene);
		Game.Wait(0.02f);
		// loadWhat picks the destination: "game" reaches Loading, "menu" reaches selectCar, and
		// "shop" stays on selectCar.
		Game.Get<RevMobSampleAppJavaScript>("RevMobGO").loadWhat = loadWhat;
		Game.Send("RevMobGO", message);
		Game.Wait(0.02f);
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void InRacePanelsOpenAndClose()
	{
		Game.Start("pruebaterreno3ds");
		Game.Wait(0.02f);
		// At race start only the direction chooser is up; the driving controls stay off until
		// OpenPanelHud.
		Assert.True(Game.Shown("PanelSelectDir"));
		Assert.False(Game.Shown("Panel HUD") || Game.Shown("Panel Pause") || Game.Shown("Panel Results") || Game.Shown("Panel Reward"));
		Assert.False(Game.Get<BoxCollider>("acelerador").enabled || Game.Get<RotableGui>("Volante GUI").enabled);
		Game.Send("LevelManager", "OpenPanelHud");
		Assert.True(Game.Shown("Panel HUD") && Game.Get<BoxCollider>("nitroButton").enabled);
		// The default steering is "arrows", so the HUD leaves the wheel GUI off.
		Assert.False(Game.Get<RotableGui>("Volante GUI").enabled);
		// The two arrays pair by index. OpenPanel plus a name must show the panel at the same
		// index, and ClosePanel plus that name must hide it.
		string[] methods = { "Pause", "Results", "Reward", "Die", "SelectDir", "TimeOut" };
		string[] panels = { "Panel Pause", "Panel Results", "Panel Reward", "Panel Die", "PanelSelectDir", "PanelTimeOut" };
		for (int i = 0; i < panels.Length; i++)
		{
			Game.Send("LevelManager", "OpenPanel" + methods[i]);
			Assert.True(Game.Shown(panels[i]));
			Game.Send("LevelManager", "ClosePanel" + methods[i]);
			Assert.False(Game.Shown(panels[i]));
		}
		// The loading panel is only opened; it has no close step.
		Game.Send("LevelManager", "OpenPanelLoading");
		Assert.True(Game.Shown("PanelLoading"));
	}

	[Fact]
	public void TuningAppliesTheSavedUpgrades()
	{
		Game.Start("pruebaterreno3ds", () =>
		{
			// This lambda runs after the first-launch defaults are saved and before the race scene
			// loads, so the tuning reads these levels on its first frame.
			foreach (string upgrade in new[] { "Turbo", "Exhaust", "Shield", "Lightening", "Nitro" }) PlayerPrefs.SetInt("500abarth" + upgrade, 3);
			foreach (string upgrade in new[] { "Camshaft", "Tires", "Brakes" }) PlayerPrefs.SetInt("500abarth" + upgrade, 2);
			foreach (string upgrade in new[] { "SuspensionHeight", "SuspensionStiffness", "ABS", "TC", "ESP", "Traction" }) PlayerPrefs.SetInt("500abarth" + upgrade, 1);
		});
		Game.Wait(0.02f);
		CarControl car = Game.Get<CarControl>("Player");
		StatusManager status = Game.Get<StatusManager>("LevelManager");
		// 8 is the motor with no motor upgrade, as the Nitro rows in RuleTests show; the three
		// factors come from the levels saved here.
		Assert.Equal(8 * 1.08f * 1.03f * 1.08f, status.motorMaxInicial, 4);
		Assert.Equal(status.motorMaxInicial, car.motorMax);
		// The base peak of 4.5 is scaled by the same three factors as motorMax.
		Assert.Equal(4.5f * 1.08f * 1.03f * 1.08f, car.motorPerformancePeak, 4);
		Assert.Equal(2.5f, car.ForwardWheelFriction.gripRange);
		Assert.Equal(2f, car.SidewaysWheelFriction.gripRange);
		// 1000 is the mass with neither Shield nor Lightening saved; here both are at level 3.
		Assert.Equal(1000 * 1.2f * 0.8f, Game.Get<Rigidbody>("Player").mass, 3);
		Assert.Equal(0.5f, Game.Get<ApplyDamage>("Body").fragilidad);
		Assert.Equal(0.7f, Game.Get<CarDamage>("Player").multiplier);
		// Traction 1 gives balance 0 with main axle 2, while RuleTests shows 1 and 1 for level 2
		// and 0 and 0 for level 3.
		Assert.Equal(0f, car.motorBalance);
		CarSettings settings = Game.Get<CarSettings>("Player");
		Assert.True(settings.mainTractionAxle == 2 && settings.abs && settings.tc && settings.esp);
		Assert.Equal(0.18f, Game.Get<WheelCollider>("WheelRL").suspensionDistance);
		Assert.Equal(105f, Game.Get<WheelCollider>("WheelFR").suspensionSpring.damper, 3);
		// 2.07 is the brake factor with no Brakes upgrade. Level 1 gives 2.691, which is 2.07 ×
		// 1.3, and level 2 here gives 2.07 × 1.7.
		Assert.Equal(2.07f * 1.7f, car.brakeForceFactor, 4);
		Assert.True(status.isNitroInstalled);
		// Nitro level 3 gives waste 4 s and charge 20 s; RuleTests shows 10 and 10 for level 1 and
		// 7 and 15 for level 2.
		Assert.Equal(4f, status.nitroWasteTime, 4);
		Assert.Equal(20f, status.nitroChargeTime);
	}

	[Fact]
	public void BoostingRaisesTheMotorAndDrainsNitroToOne()
	{
		Game.Start("pruebaterreno3ds", () => PlayerPrefs.SetInt("500abarthNitro", 1));
		Game.Wait(0.02f);
		// The chase camera's position is taken before the boost, so the later assert can show the
		// boost moved it.
		Vector3 camera = GameObject.Find("camChase").transform.position;
		Game.Send("nitroButton", "OnPress");
		Game.Wait(0.04f);
		CarControl car = Game.Get<CarControl>("Player");
		StatusManager status = Game.Get<StatusManager>("LevelManager");
		// While boosting, the base 8 and 4.5 are raised by half, to 12 and 6.75.
		Assert.Equal(12f, car.motorMax);
		Assert.Equal(6.75f, car.motorPerformancePeak);
		Assert.NotEqual(camera, GameObject.Find("camChase").transform.position);
		// After 0.04 s of boosting, nitro has dropped from its full 100 to between 99 and 99.8.
		Assert.InRange(status.nitro, 99, 99.8f);
		Game.Wait(10);
		// At 10.04 s nitro has stopped at 1, not 0; one frame later boosting has ended and the
		// motor is back to 8.
		Assert.Equal(1f, status.nitro);
		Game.Wait(0.02f);
		Assert.False(status.isBoosting);
		Assert.Equal(8f, car.motorMax);
	}

	[Fact]
	public void HardHitKillsTheCarAndOpensTheDiePanel()
	{
		Game.Start("pruebaterreno3ds");
		Game.Wait(0.02f);
		Game.Send("LevelManager", "OpenPanelHud");
		StatusManager status = Game.Get<StatusManager>("LevelManager");
		// The first hit's relative velocity has magnitude √(30² + 40²) = 50 and leaves health at
		// 50; the second, of magnitude 60, takes it to 0.
		GameObject.Find("Body").SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(30, 0, 40) });
		Assert.Equal(50f, status.health);
		Assert.True(status.isAlive);
		GameObject.Find("Body").SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, 60) });
		Assert.Equal(0f, status.health);
		Assert.False(status.isAlive);
		CarControl car = Game.Get<CarControl>("Player");
		// Death holds the brake full on, cuts the motor and stops the car reading player input.
		Assert.True(car.brakeInput == 1 && car.motorInput == 0 && !car.readUserInput);
		Assert.False(Game.Get<AudioSource>("Engine").enabled || Game.Get<AutoRespawn>("LevelManager").enabled);
		// The HUD is still up 0.08 s after death and gone by 0.12 s; the die panel appears between
		// 1.08 s and 1.14 s.
		Game.Wait(0.08f);
		Assert.True(Game.Shown("Panel HUD"));
		Game.Wait(0.04f);
		Assert.False(Game.Shown("Panel HUD"));
		Game.Wait(0.96f);
		Assert.False(Game.Shown("Panel Die"));
		Game.Wait(0.06f);
		Assert.True(Game.Shown("Panel Die"));
	}

	[Fact]
	public void StatusBarsFollowHealthAndNitro()
	{
		Game.Start("pruebaterreno3ds");
		Game.Wait(0.02f);
		StatusBarsGui bars = Game.Get<StatusBarsGui>("LevelManager");
		// At the start the cutoffs are 0.02 for health and 0.0001 for nitro.
		Assert.Equal(0.02f, bars.matHealth.GetFloat("_Cutoff"));
		Assert.Equal(0.0001f, bars.matNitro.GetFloat("_Cutoff"));
		Assert.Equal(new[] { "BarHealth", "BarNitro" }, GUI.draws.ConvertAll(d => d.texture.name));
		// The health bar is drawn first, at (24, 18) and 240 by 27.
		Assert.Equal(new Rect(24, 18, 240, 27), GUI.draws[0].rect);
		bars.statusManager.health = 25;
		bars.statusManager.nitro = 1;
		Game.Wait(0.02f);
		// Health 25 gives 1 − 25/100 = 0.75 and nitro 1 gives 1 − 1/100 = 0.99.
		Assert.Equal(0.75f, bars.matHealth.GetFloat("_Cutoff"));
		Assert.Equal(0.99f, bars.matNitro.GetFloat("_Cutoff"));
		// After the frame only the health bar is listed, so at nitro 1 the nitro bar is not drawn.
		Assert.Equal(new[] { "BarHealth" }, GUI.draws.ConvertAll(d => d.texture.name));
	}

	[Fact]
	public void NitroButtonWithoutNitroOpensTheNoNitroPanel()
	{
		Game.Start("pruebaterreno3ds");
		Game.Wait(0.02f);
		// With no Nitro level saved, the press does not boost; it opens PanelNoNitro and plays its
		// sound instead.
		Game.Send("nitroButton", "OnPress");
		Game.Wait(0.02f);
		Assert.False(Game.Get<StatusManager>("LevelManager").isBoosting);
		Assert.True(Game.Shown("PanelNoNitro"));
		Assert.True(Game.Get<AudioSource>("NitroNotInstalled").isPlaying);
	}

	[Fact]
	public void HandbrakeTogglesOnEachPress()
	{
		Game.Start("pruebaterreno3ds");
		// No frame runs before the first press, so the handbrake answers a press even before the
		// race's first frame.
		Game.Send("handBrake", "OnPress");
		Game.Wait(0.02f);
		Assert.Equal(1f, Game.Get<CarControl>("Player").handbrakeInput);
		Game.Send("handBrake", "OnPress");
		Game.Wait(0.02f);
		Assert.Equal(0f, Game.Get<CarControl>("Player").handbrakeInput);
	}

	[Fact]
	public void GearLeverSwapsForwardAndReverse()
	{
		Game.Start("pruebaterreno3ds");
		Game.Wait(0.02f);
		Assert.True(Game.Get<UISprite>("ShiftForward").enabled && !Game.Get<UISprite>("ShiftReverse").enabled);
		// Each click flips the lever between forward and reverse and plays the shift sound.
		Game.Send("shiftGear", "OnClick");
		Game.Wait(0.02f);
		Assert.True(Game.Get<AudioSource>("GearShiftSound").isPlaying);
		Assert.True(!Game.Get<UISprite>("ShiftForward").enabled && Game.Get<UISprite>("ShiftReverse").enabled);
		Game.Send("shiftGear", "OnClick");
		Game.Wait(0.02f);
		Assert.True(Game.Get<UISprite>("ShiftForward").enabled);
	}

	[Fact]
	public void SteeringWheelTurnsWithThePointerAndSteersTheCar()
	{
		// "volante" makes the HUD use the wheel GUI instead of the arrows.
		Game.Start("pruebaterreno3ds", () => PlayerPrefs.SetString("Direccion", "volante"));
		Game.Wait(0.02f);
		Game.Send("LevelManager", "OpenPanelHud");
		Game.Wait(0.02f);
		// The platform is LinuxPlayer here, so the wheel follows the mouse; RuleTests shows that
		// on Android it ignores the mouse.
		Input.mousePosition = new Vector3(100, 200, 0);
		Input.mouseButtons[0] = true;
		Game.Wait(0.04f);
		RotableGui wheel = Game.Get<RotableGui>("Volante GUI");
		// 56.31° is the angle whose tangent is 1.5.
		Assert.Equal(56.31f, wheel.angle, 2);
		// steerInput is the wheel angle over -320, the divisor that the default sensitivity of 0.4
		// gives.
		Assert.Equal(-56.31f / 320, Game.Get<CarControl>("Player").steerInput, 4);
		Draw draw = GUI.draws.Find(d => d.texture.name == "volante500Abarth");
		Assert.Equal(new Rect(32, 252, 256, 256), draw.rect);
		// The wheel texture is drawn at (32, 252), 256 square, and rotated by minus the wheel's
		// angle.
		Assert.Equal(-56.31f, draw.rotation, 2);
	}

	[Fact]
	public void TimeOutLabelBlinksInATimeTrial()
	{
		Game.Start("pruebaterreno3ds");
		UILabel label = Game.Get<UILabel>("LabelTimeOut");
		// In the default time trial the label is off at 2.1 s, on at 3.1 s and off at 4.1 s.
		Game.Wait(2.1f);
		Assert.False(label.enabled);
		Game.Wait(1);
		Assert.True(label.enabled);
		Game.Wait(1);
		Assert.False(label.enabled);
	}

	[Fact]
	public void CircuitMusicFollowsTheCircuit()
	{
		Game.Start("pruebaterreno3ds");
		Game.Wait(0.02f);
		// The default circuit plays the clip JRTen.
		Assert.Equal("JRTen", Game.Get<AudioSource>("Music").clip.name);
	}

	[Fact]
	public void RivalEngineCarriesFartherAfterTenSeconds()
	{
		Game.Start("pruebaterreno3ds");
		// The rival engine's minDistance is still 1 at 9.9 s and has become 8 by 10.1 s.
		Game.Wait(9.9f);
		Assert.Equal(1f, Game.Get<AudioSource>("RivalEngine").minDistance);
		Game.Wait(0.2f);
		Assert.Equal(8f, Game.Get<AudioSource>("RivalEngine").minDistance);
	}

	[Fact]
	public void OrbitCameraTurnsSeventyDegreesASecond()
	{
		Game.Start("pruebaterreno3ds");
		// After 1 s at 70° a second, the camera lies on a circle of radius 10 at height 2. This
		// gives x = 10 cos 70° ≈ 3.420 and z = −10 sin 70° ≈ −9.397.
		Game.Wait(1);
		Vector3 position = GameObject.Find("OrbitCamera").transform.position;
		Assert.Equal(10 * System.Math.Cos(70 * System.Math.PI / 180), position.x, 3);
		Assert.Equal(-10 * System.Math.Sin(70 * System.Math.PI / 180), position.z, 3);
		Assert.Equal(2f, position.y, 4);
	}

	[Fact]
	public void NextButtonAddsTheRewardAndShowsIt()
	{
		Game.Start("pruebaterreno3ds", () => PlayerPrefs.SetInt("coins", 100));
		Game.Wait(0.02f);
		Game.Send("LevelManager", "OpenPanelResults");
		// The press swaps Results for Reward and saves the reward: 150 coins on top of the seeded
		// 100, and xp read back as 40.
		Game.Send("ButtonNext", "OnPress");
		Assert.False(Game.Shown("Panel Results"));
		Assert.True(Game.Shown("Panel Reward"));
		Game.ReadSaved();
		Assert.Equal(250, PlayerPrefs.GetInt("coins"));
		Assert.Equal(40, PlayerPrefs.GetInt("xp"));
	}
}
