// The game's scripts, through their components as the start joins them; the stand-ins keep static
// state, so the tests stay in this one class and run one at a time.
using System.IO;
using System.Linq;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

/// <summary>
/// The lists, counters and singletons are shared, so each assertion filters by its own object,
/// compares against a count read just before, or resets the state it uses.
/// </summary>
public class ScriptTests {
	[Fact]
	public void ShieldHitsCycleFourSlotsAndGoDownOnceEnergyIsSpent() {
		GameObject shield = new GameObject("Shield");
		ShieldBrain brain = shield.AddComponent<ShieldBrain>();
		Collision hit = new Collision { transform = new GameObject("Rock").transform };
		shield.SendMessage("Start");
		for (int i = 0; i < 5; i++) shield.SendMessage("OnCollisionEnter", hit);
		// played also holds effects from other tests, so only this brain's entries are kept.
		var effects = EchoFXEvent.played.Where(e => e.On == brain).ToList();
		// There are four slots, so the fifth hit reuses slot 0; energy is then 0.5, compared to
		// three decimals.
		Assert.Equal(new[] { 0, 1, 2, 3, 0 }, effects.Where(e => e.Effect == "ShieldHit").Select(e => e.Slot));
		Assert.Equal(0.5f, brain.shieldEnergy, 3);
		Assert.DoesNotContain(effects, e => e.Effect == "ShieldDown");
		while (brain.shieldEnergy > 0) shield.SendMessage("OnCollisionEnter", hit);
		// The loop relies on each hit lowering shieldEnergy; once the energy is spent, ShieldDown
		// is this brain's last effect.
		Assert.Equal("ShieldDown", EchoFXEvent.played.Last(e => e.On == brain).Effect);
	}

	[Fact]
	public void ButtonIsDownBetweenButtonDownAndButtonUp() {
		GameObject button = new GameObject("Throttle");
		ButtonDown state = button.AddComponent<ButtonDown>();
		button.SendMessage("buttonDown");
		Assert.True(state.isDown);
		button.SendMessage("buttonUp");
		Assert.False(state.isDown);
	}

	[Fact]
	public void CameraShakeAsksThePluginForAShake() {
		// shakes is static, so the check compares against the count read just before.
		int before = ThinksquirrelSoftware.Utilities.CameraShake.shakes;
		CameraShake action = new CameraShake();
		action.OnEnter();
		Assert.Equal(before + 1, ThinksquirrelSoftware.Utilities.CameraShake.shakes);
		Assert.True(action.Finished);
	}

	[Fact]
	public void DashboardLabelsEachGearAndConvertsSpeed() {
		GameObject car = new GameObject("Car");
		// The velocity (6, 0, 8) has length 10, so the 22.369 mph and 36 km/h checked below work
		// out to 2.2369 and 3.6 per unit.
		car.AddComponent<Rigidbody>().velocity = new Vector3(6, 0, 8);
		Drivetrain drivetrain = car.AddComponent<Drivetrain>();
		drivetrain.rpm = 3000;
		GetCarInfo info = car.AddComponent<GetCarInfo>();
		car.SendMessage("Start");
		// Index 0 is reverse and index 1 is neutral, matching Drivetrain's neutral of 1; forward
		// gear n sits at index n + 1.
		string[] labels = { "R", "N", "1", "2", "3", "4", "5", "6" };
		for (int gear = 0; gear < labels.Length; gear++) {
			drivetrain.gear = gear;
			// Each gear gets an Update before its label is checked.
			car.SendMessage("Update");
			Assert.Equal(labels[gear], info.gearLabel);
		}
		Assert.Equal(3000, info.RPM);
		Assert.Equal(22.369f, info.speedMph, 3);
		Assert.Equal(36f, info.speedKph, 3);
	}

	[Fact]
	public void AchievementIsReportedAndItsScreenOpened() {
		new GooglePlayServicesReportAchievement { achievementName = new FsmString { Value = "podium" } }.OnEnter();
		// achievements keeps earlier reports, so the check is only that the list contains this
		// one.
		Assert.Contains("podium", GooglePlayManager.instance.achievements);
		GooglePlayServicesShowAchievements show = new GooglePlayServicesShowAchievements();
		show.OnEnter();
		Assert.Equal("achievements", GooglePlayManager.instance.openedScreen);
		Assert.True(show.Finished);
	}

	[Fact]
	public void ScoreIsPostedToItsLeaderboardAndTheScreenOpened() {
		new GooglePlayServicesSubmitScore { leaderboardName = new FsmString { Value = "laps" }, score = new FsmInt { Value = 42 } }.OnEnter();
		// scores is keyed by leaderboard, so entries from other tests do not affect this lookup.
		Assert.Equal(42, GooglePlayManager.instance.scores["laps"]);
		GooglePlayServicesShowLeaderboards show = new GooglePlayServicesShowLeaderboards();
		show.OnEnter();
		Assert.Equal("leaderboards", GooglePlayManager.instance.openedScreen);
		Assert.True(show.Finished);
	}

	[Fact]
	public void CarInputSteersPressesPedalsAndShiftsOneGear() {
		GameObject car = new GameObject("Car");
		Drivetrain drivetrain = car.AddComponent<Drivetrain>();
		drivetrain.gear = 3;
		MobileCarController controller = car.AddComponent<MobileCarController>();
		car.SendMessage("Start");
		controller.extSteer = -0.4f;
		controller.extBrake = true;
		controller.extGearup = true;
		car.SendMessage("Update");
		// Brake alone gives brake 1 with throttle and handbrake at 0, and steer passes through
		// unchanged.
		Assert.Equal((-0.4f, 0f, 1f, 0f), (controller.steer, controller.throttle, controller.brake, controller.handbrake));
		// Gear-up moves the car by one gear, from 3 to 4.
		Assert.Equal(4, drivetrain.gear);
		controller.extGeardown = true;
		car.SendMessage("Update");
		// With both shift inputs held, the gear stays at 4.
		Assert.Equal(4, drivetrain.gear);
		controller.extGearup = false;
		car.SendMessage("Update");
		// Releasing gear-up while gear-down is still held shifts down to 3.
		Assert.Equal(3, drivetrain.gear);
	}

	[Fact]
	public void PerlinShakeSetsTheHeightFromNoiseOverTime() {
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(1, 9, 2);
		camera.AddComponent<PerlinNoiseShake>().heightScale = 2;
		// Sampling 0.3 twice shows that the height depends on Time.time alone, while 0.6 has to
		// give a different height.
		float[] heights = new[] { 0.3f, 0.6f, 0.3f }.Select(time => {
			Time.time = time;
			camera.SendMessage("LateUpdate");
			return camera.transform.position.y;
		}).ToArray();
		Assert.Equal(heights[0], heights[2]);
		Assert.NotEqual(heights[0], heights[1]);
		// Mathf.PerlinNoise stays within 0 to 1, so heights scaled by 2 stay within 0 to 2; the
		// starting y of 9 is replaced, not added to.
		Assert.All(heights, height => Assert.InRange(height, 0f, 2f));
		Assert.Equal((1f, 2f), (camera.transform.position.x, camera.transform.position.z));
	}

	/// <summary>
	/// Each scene test rebuilds the static scene manager; the Empty group sits between two groups
	/// that have levels.
	/// </summary>
	static void SetUpSceneManager() {
		SMInitializeSceneManager.sceneManager = new SMSceneManager {
			FirstScreen = "Title", FirstScreenAfterGroup = "Map", FirstScreenAfterLastLevel = "End",
			ActionAfterGroup = SMWorkflowActionType.LoadNextLevel,
			Groups = new[] { ("Coast", new[] { "Bay", "Cliff" }), ("Empty", new string[0]), ("Hills", new[] { "Pass" }) },
		};
		SMInitializeSceneManager.sceneManager.LevelProgress.CurrentLevelId = "Cliff";
	}

	/// <summary>
	/// storeResult has to be the same object the action was given, and the action must finish
	/// before the value is read.
	/// </summary>
	static string Stored(SMFsmStateAction action, FsmString storeResult) {
		action.OnEnter();
		Assert.True(action.Finished);
		return storeResult.Value;
	}

	[Fact]
	public void SceneFlowActionsStoreTheSceneManagersAnswers() {
		SetUpSceneManager();
		// A single FsmString is reused, and each action overwrites it.
		FsmString r = new FsmString();
		Assert.Equal("Title", Stored(new SMGetFirstScreenName { storeResult = r }, r));
		Assert.Equal("Coast", Stored(new SMGetFirstGroupName { storeResult = r }, r));
		Assert.Equal("Bay", Stored(new SMGetFirstLevelName { storeResult = r }, r));
		Assert.Equal("Pass", Stored(new SMGetFirstLevelInGroupName { groupName = new FsmString { Value = "Hills" }, storeResult = r }, r));
		// Empty is a known group with no levels, and null overwrites the earlier Pass.
		Assert.Null(Stored(new SMGetFirstLevelInGroupName { groupName = new FsmString { Value = "Empty" }, storeResult = r }, r));
		Assert.Equal("Coast", Stored(new SMGetGroupOfLevel { levelName = new FsmString { Value = "Cliff" }, storeResult = r }, r));
		Assert.Equal("Map", Stored(new SMGetFirstScreenAfterGroupName { storeResult = r }, r));
		Assert.Equal("End", Stored(new SMGetFirstScreenAfterLastLevelName { storeResult = r }, r));
		Assert.Equal("LoadNextLevel", Stored(new SMGetActionAfterGroup { storeResult = r }, r));
	}

	[Fact]
	public void PlayedLevelComesLiveOrFromTheSnapshotAndSceneFromTheLoadedLevel() {
		SetUpSceneManager();
		Application.loadedLevelName = "Cliff";
		FsmString r = new FsmString();
		Assert.Equal("Cliff", Stored(new SMGetCurrentSceneName { storeResult = r }, r));
		new SMTakeLevelProgressSnapshot().OnEnter();
		// Moving on after the snapshot tells the two sources apart: the live progress gives Pass
		// while the snapshot keeps Cliff.
		SMInitializeSceneManager.sceneManager.LevelProgress.CurrentLevelId = "Pass";
		Assert.Equal("Pass", Stored(new SMGetCurrentPlayedLevelName { useSnapshot = new FsmBool(), storeResult = r }, r));
		Assert.Equal("Cliff", Stored(new SMGetCurrentPlayedLevelName { useSnapshot = new FsmBool { Value = true }, storeResult = r }, r));
	}

	[Fact]
	public void SnapshotNeverTakenLogsAnErrorAndLeavesTheResult() {
		SetUpSceneManager();
		// snapshot is static and another test may have taken one, so it is cleared here.
		SMTakeLevelProgressSnapshot.snapshot = null;
		StringWriter errors = new StringWriter();
		TextWriter stderr = System.Console.Error;
		// LogError writes to Console.Error, which is captured here and restored in finally even if
		// the assertion fails.
		System.Console.SetError(errors);
		FsmString r = new FsmString { Value = "before" };
		try {
			// The action still finishes and leaves the earlier value in place.
			Assert.Equal("before", Stored(new SMGetCurrentPlayedLevelName { useSnapshot = new FsmBool { Value = true }, storeResult = r }, r));
		} finally {
			System.Console.SetError(stderr);
		}
		Assert.Contains("snapshot", errors.ToString());
	}

	[Fact]
	public void SteeringFollowsTheStickSideways() {
		GameObject hud = new GameObject("HUD");
		Steering steering = hud.AddComponent<Steering>();
		steering.controller = hud.AddComponent<TouchController>();
		// Only x is passed on; the y of 0.9 is ignored.
		steering.controller.GetStick(0).deflection = new Vector2(-0.7f, 0.9f);
		hud.SendMessage("Update");
		Assert.Equal(-0.7f, steering.steeringValue);
	}

	[Fact]
	public void LabelShowsTheKeysTextAndFollowsTheLanguage() {
		// The shared instance gets its texts and language set afresh here.
		LanguageManager languages = LanguageManager.Instance;
		languages.texts["en"] = new() { ["go"] = "Go" };
		languages.texts["fr"] = new() { ["go"] = "Partez" };
		languages.language = "en";
		GameObject title = new GameObject("Title");
		UILabel label = title.AddComponent<UILabel>();
		title.AddComponent<UILocalize>().localizedKey = "go";
		title.SendMessage("Start");
		Assert.Equal("Go", label.text);
		languages.ChangeLanguage("fr");
		Assert.Equal("Partez", label.text);
		// After OnDestroy the label no longer follows language changes, so switching back to
		// English leaves Partez.
		title.SendMessage("OnDestroy");
		languages.ChangeLanguage("en");
		Assert.Equal("Partez", label.text);
	}

	[Fact]
	public void CarDataFollowsTheRaceAI() {
		GameObject car = new GameObject("Car");
		IRDSCarControllerAI ai = car.AddComponent<IRDSCarControllerAI>();
		getCarData data = car.AddComponent<getCarData>();
		ai.driverName = "Ana";
		ai.carName = "Coupe";
		// The names are set before Start; the other fields are set after it and still arrive on
		// Update.
		car.SendMessage("Start");
		(ai.racePosition, ai.lap, ai.fastestLapTime, ai.currentLapTime) = (3, 2, 61.5f, 12.25f);
		(ai.wrongWay, ai.blueFlag, ai.autoBrake, ai.totalTime) = (true, true, true, 130f);
		car.SendMessage("Update");
		Assert.Equal(("Ana", "Coupe", 3, 2), (data.driverName, data.carName, data.racePosition, data.currentLap));
		// Times print as minutes:seconds.milliseconds, so 61.5 gives 1:01.500 and 12.25 gives
		// 0:12.250.
		Assert.Equal(("1:01.500", 61.5f, "0:12.250"), (data.fastestLapTime, data.fastestLapTimeFloat, data.currentLapTime));
		// autoSteering stays false, which shows that each flag is copied on its own.
		Assert.True(data.wrongWay && data.blueFlag && data.isAutoBrake && !data.isAutoSteering);
		// While the race is on, the total time stays null and 0 even though the AI holds 130.
		Assert.Equal((null, 0f), (data.totalTime, data.totalTimeFloat));
		ai.endRace = true;
		car.SendMessage("Update");
		// Once endRace is set, the next Update fills the total in: 130 s is 2:10.000.
		Assert.Equal(("2:10.000", 130f), (data.totalTime, data.totalTimeFloat));
		data.flipCar();
		data.respawnCar();
		// flipCar and respawnCar set the AI's flipped and respawn flags.
		Assert.True(ai.flipped && ai.respawn);
	}

	[Fact]
	public void RaceStartsOnceTheCountdownRunsOut() {
		GameObject hud = new GameObject("HUD");
		getRaceStartData start = hud.AddComponent<getRaceStartData>();
		IRDSStatistics.raceStartTime = 1.5f;
		hud.SendMessage("Update");
		// While positive, the countdown is copied as it is and the race has not started.
		Assert.Equal((1.5f, false), (start.racecountdown, start.racestarted));
		IRDSStatistics.raceStartTime = 0;
		hud.SendMessage("Update");
		// At exactly 0 the race counts as started, because GetCanRace tests for zero or below.
		Assert.True(start.racestarted);
	}
}
