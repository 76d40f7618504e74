/*
 * Checks the branches and limits that the jobs in JobTests rest on. These cover the splash's wait
 * for ad answers, the 30 % shadow rule, ignored pref values, the plate tap window and one-shot
 * ads. They also cover each upgrade level's car values, nitro recharge, panel timing, steering
 * sensitivity and circuit music. Each test starts from Game.Launch or Game.Start; most drive time
 * with Game.Wait, and the shadow test steps Engine.Frame itself with chosen frame lengths.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests
{
	[Theory]
	[InlineData("InternetReady", 13.8f)]
	[InlineData("InternetReady UnityAdsReady", 9.8f)]
	[InlineData("InternetReady InternetFail", 9.8f)]
	public void LaterLaunchWaitsForAdsOnlyWithInternet(string messages, float loadsBy)
	{
		Game.Launch();
		PlayerPrefs.SetInt("notFirstBoot", 0);
		// The messages are sent at 9.6 s, after the ad check has already answered InternetFail.
		Game.Wait(9.6f);
		// The real check's answers, after the stand-in's InternetFail to the ask at 9.5 s.
		foreach (string message in messages.Split(' ')) Game.Send("Main Camera", message);
		// After this wait the time is loadsBy − 0.2 s and Splash must still be loaded; selectCar
		// must be loaded by loadsBy. InternetReady alone holds the splash until about 13.8 s,
		// while an ads-ready or failure answer lets it go by 9.8 s.
		Game.Wait(loadsBy - 9.8f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Game.Wait(0.2f);
		Assert.Equal("selectCar", Application.loadedLevelName);
	}

	[Fact]
	public void ShadowsTurnOffWhenTheyCostMoreThanThirtyPercent()
	{
		Game.Start("ShadowsDetect");
		SetShadowsFalla detect = Game.Get<SetShadowsFalla>("ShadowsDetect");
		while (Application.loadedLevelName == "ShadowsDetect")
			Engine.Frame(detect.start ? 0.04f : 0.02f);
		Assert.Equal(25f, detect.fpsWithShadows, 3);
		Assert.Equal(50f, detect.fpsNoShadows, 3);
		Game.ReadSaved();
		// 25 fps against 50 fps is a 50 % cost, above the 30 % limit, so shadows are saved off.
		Assert.Equal("off", PlayerPrefs.GetString("shadows"));
	}

	[Fact]
	public void MusicButtonIgnoresAnUnknownSavedValue()
	{
		Game.Start("selectCar", () => PlayerPrefs.SetString("music", "loud"));
		Game.Wait(0.02f);
		Game.Send("ButtonMusic", "OnClick");
		// "loud" is neither "on" nor "off", so the click leaves it saved and the loop silent, and
		// both sprites stay on.
		Assert.Equal("loud", PlayerPrefs.GetString("music"));
		Assert.False(Game.Get<AudioSource>("CatoLoop").isPlaying);
		Assert.True(Game.Get<UISprite>("musicOn").enabled && Game.Get<UISprite>("musicOff").enabled);
	}

	[Fact]
	public void LevelPlateTapAfterTheWindowOnlyReopensIt()
	{
		Game.Start("selectCar");
		Game.Tap(120, 270);
		Game.Tap(120, 270);
		// After 0.4 s the plate's timer has stopped. The third tap then only starts it again and
		// the scene stays selectCar, where a third tap after 0.2 s in JobTests loads the race.
		Game.Wait(0.4f);
		botonTouch plates = Game.Get<botonTouch>("LevelPlates");
		Assert.False(plates.timeRunning);
		Game.Tap(120, 270);
		Assert.True(plates.timeRunning);
		Assert.Equal("selectCar", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyTheFirstFullScreenAdShows()
	{
		Game.Start("selectCar");
		Game.Wait(0.02f);
		RevMobSampleAppJavaScript ads = Game.Get<RevMobSampleAppJavaScript>("RevMobGO");
		ads.loadWhat = "";
		Game.Send("RevMobGO", "ShowFullScreen");
		ads.loadWhat = "game";
		// The first ShowFullScreen, with an empty loadWhat, leads nowhere. The second, with
		// "game", would reach Loading on its own, but it is ignored.
		Game.Send("RevMobGO", "ShowFullScreen");
		Game.Wait(0.02f);
		Assert.Equal("selectCar", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Nitro", 1, "8 4.5 1 1 1000 1 1 0.5 0 2.07 10 10 True")]
	[InlineData("Nitro", 2, "8 4.5 1 1 1000 1 1 0.5 0 2.07 7 15 True")]
	[InlineData("Turbo", 1, "8.16 4.59 1 1 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Turbo", 2, "8.4 4.725 1 1 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Flywheel", 1, "8.08 4.545 1 1 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Flywheel", 2, "8 4.5 1 1 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Exhaust", 1, "8.08 4.545 1 1 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Exhaust", 2, "8.16 4.59 1 1 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Chip", 1, "8.08 4.545 1 1 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Camshaft", 1, "8.32 4.68 1 1 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Tires", 1, "8 4.5 2 1.5 1000 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Shield", 1, "8 4.5 1 1 1100 0.8 0.9 0.5 0 2.07 10 10 False")]
	[InlineData("Shield", 2, "8 4.5 1 1 1150 0.7 0.8 0.5 0 2.07 10 10 False")]
	[InlineData("Lightening", 1, "8 4.5 1 1 900 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Lightening", 2, "8 4.5 1 1 850 1 1 0.5 0 2.07 10 10 False")]
	[InlineData("Brakes", 1, "8 4.5 1 1 1000 1 1 0.5 0 2.691 10 10 False")]
	[InlineData("Traction", 2, "8 4.5 1 1 1000 1 1 1 1 2.07 10 10 False")]
	[InlineData("Traction", 3, "8 4.5 1 1 1000 1 1 0 0 2.07 10 10 False")]
	public void EachUpgradeLevelChangesItsValues(string upgrade, int level, string values)
	{
		// Each row saves a single upgrade level; every other value stays at the base seen in the
		// Nitro rows.
		Game.Start("pruebaterreno3ds", () => PlayerPrefs.SetInt("500abarth" + upgrade, level));
		Game.Wait(0.02f);
		CarControl car = Game.Get<CarControl>("Player");
		StatusManager status = Game.Get<StatusManager>("LevelManager");
		object[] read = { status.motorMaxInicial, status.motorPerformancePeakInicial, car.ForwardWheelFriction.gripRange, car.SidewaysWheelFriction.gripRange,
			Game.Get<Rigidbody>("Player").mass, Game.Get<ApplyDamage>("Body").fragilidad, Game.Get<CarDamage>("Player").multiplier, car.motorBalance,
			Game.Get<CarSettings>("Player").mainTractionAxle, car.brakeForceFactor, status.nitroWasteTime, status.nitroChargeTime, status.isNitroInstalled };
		// Values are joined in read order, floats with at most three decimals. For example, Turbo
		// 1 gives 8.16 = 8 × 1.02, Brakes 1 gives 2.691 = 2.07 × 1.3, and Flywheel 2 changes
		// nothing.
		Assert.Equal(values, string.Join(" ", System.Array.ConvertAll(read, v => v is float ? ((float)v).ToString("0.###", CultureInfo.InvariantCulture) : v.ToString())));
	}

	[Fact]
	public void NitroRechargesOnlyAfterTheWait()
	{
		Game.Start("pruebaterreno3ds", () => PlayerPrefs.SetInt("500abarthNitro", 1));
		Game.Wait(0.02f);
		Game.Send("nitroButton", "OnPress");
		Game.Wait(1);
		// Nitro stays the same for 2 s after this second press, so the press ended the boost.
		Game.Send("nitroButton", "OnPress");
		Game.Wait(0.02f);
		StatusManager status = Game.Get<StatusManager>("LevelManager");
		float left = status.nitro;
		Game.Wait(2);
		Assert.Equal(left, status.nitro);
		Game.Wait(1);
		// A rise of 9 to 10 in one second fits refilling 100 in nitroChargeTime, which is 10 s at
		// level 1.
		Assert.InRange(status.nitro, left + 9, left + 10);
		Game.Wait(2);
		// Two more seconds would pass 100, yet nitro reads exactly 100, so the refill stops there.
		Assert.Equal(100f, status.nitro);
	}

	[Fact]
	public void NoNitroPanelBlinksOnceAtATime()
	{
		Game.Start("pruebaterreno3ds");
		Game.Wait(0.02f);
		Game.Send("LevelManager", "OpenPanelNoNitro");
		UISprite sprite = Game.Get<UISprite>("NoNitro");
		AudioSource sound = Game.Get<AudioSource>("NitroNotInstalled");
		Assert.True(sprite.enabled);
		Game.Wait(0.2f);
		Assert.False(sprite.enabled);
		// The sound is stopped by hand, so the next assert shows whether a second open plays it
		// again.
		sound.Stop();
		Game.Send("LevelManager", "OpenPanelNoNitro");
		// A second open while the first is still running does not play the sound. The panel stays
		// up at 1.4 s and is gone by 1.52 s after the first open.
		Assert.False(sound.isPlaying);
		Game.Wait(1.2f);
		Assert.True(Game.Shown("PanelNoNitro"));
		Game.Wait(0.12f);
		Assert.False(Game.Shown("PanelNoNitro"));
	}

	[Theory]
	[InlineData("", true)]
	[InlineData("OpenPanelResults", false)]
	[InlineData("OpenPanelDie", false)]
	public void DiffPanelShowsTwoSecondsUnlessResultsOrDieAreUp(string before, bool shows)
	{
		Game.Start("pruebaterreno3ds");
		Game.Wait(0.02f);
		if (before != "") Game.Send("LevelManager", before);
		Game.Send("LevelManager", "OpenPanelDiff");
		Game.Wait(1.96f);
		// PanelDiff is up at 1.96 s and gone by 2.02 s. If Results or Die was opened first, it
		// never shows.
		Assert.Equal(shows, Game.Shown("PanelDiff"));
		Game.Wait(0.06f);
		Assert.False(Game.Shown("PanelDiff"));
	}

	[Theory]
	[InlineData(1f, -180)]
	[InlineData(0.8f, -230)]
	[InlineData(0.6f, -280)]
	[InlineData(0.2f, -360)]
	[InlineData(0f, -400)]
	[InlineData(0.5f, 0)]
	public void SensitivityPicksTheSteeringDivisor(float sensivity, float divisor)
	{
		Game.Start("pruebaterreno3ds", () => { PlayerPrefs.SetString("Direccion", "volante"); PlayerPrefs.SetFloat("Sensivity", sensivity); });
		Game.Wait(0.02f);
		Game.Send("LevelManager", "OpenPanelHud");
		Game.Get<RotableGui>("Volante GUI").angle = 90;
		Game.Wait(0.02f);
		// steerInput is the angle over the divisor, for example 90 / −180 = −0.5 at sensitivity 1.
		// Divisors come from exact sensitivity values, so 0.5, which matches none, leaves steering
		// at 0.
		Assert.Equal(divisor == 0 ? 0 : 90 / divisor, Game.Get<CarControl>("Player").steerInput, 4);
	}

	[Fact]
	public void SteeringWheelFollowsTouchesOnAPhone()
	{
		Game.Start("pruebaterreno3ds", () => PlayerPrefs.SetString("Direccion", "volante"));
		Application.platform = RuntimePlatform.Android;
		Game.Wait(0.02f);
		Game.Send("LevelManager", "OpenPanelHud");
		Game.Wait(0.02f);
		Input.mousePosition = new Vector3(100, 200, 0);
		Input.mouseButtons[0] = true;
		Game.Wait(0.04f);
		// On Android the held mouse leaves the wheel at 0; only the touch below turns it, to −45°.
		Assert.Equal(0f, Game.Get<SteeringWheel>("Volante GUI").angle);
		Input.touches = new[] { new Touch { position = new Vector2(100, 220), phase = TouchPhase.Began } };
		Game.Wait(0.04f);
		Assert.Equal(-45f, Game.Get<SteeringWheel>("Volante GUI").angle, 3);
	}

	[Fact]
	public void TimeOutLabelStaysOutsideATimeTrial()
	{
		Game.Start("pruebaterreno3ds");
		Game.Get<LevelManager>("LevelManager").raceType = "race";
		Game.Wait(2.1f);
		// With raceType "race" the label is still on at 2.1 s, when a time trial has it off.
		Assert.True(Game.Get<UILabel>("LabelTimeOut").enabled);
	}

	[Theory]
	[InlineData("Valvatro", "Valvatro")]
	[InlineData("Desert", "RaceMusic")]
	public void OtherCircuitsPickOrKeepTheirMusic(string circuit, string clip)
	{
		Game.Start("pruebaterreno3ds");
		// circuitName is set before the scene's first frame, so the music is picked from it:
		// Valvatro plays its own clip and Desert plays RaceMusic.
		Game.Get<LevelManager>("LevelManager").circuitName = circuit;
		Game.Wait(0.02f);
		Assert.Equal(clip, Game.Get<AudioSource>("Music").clip.name);
	}
}
