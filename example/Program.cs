// The start: plays the Unity engine's part for the game's scripts (makes the scene's objects, sends
// Start, runs frames, enters the FSM actions) and prints what each script produced.
using System;
using System.Linq;
using HutongGames.PlayMaker;
using UnityEngine;

// The scene's objects.
GameObject shield = new GameObject("Shield");
shield.AddComponent<ShieldBrain>();
GameObject asteroid = new GameObject("Asteroid");
asteroid.transform.position = new Vector3(0, 0, 5);

GameObject car = new GameObject("PlayerCar");
car.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
// Gear keeps its default of 1, which is neutral.
Drivetrain drivetrain = car.AddComponent<Drivetrain>();
drivetrain.rpm = 4200;
// CarController's Start, a private method on the abstract base that SendMessage still reaches,
// fetches the Drivetrain, so the Drivetrain has to be on the car before Start is sent.
MobileCarController controller = car.AddComponent<MobileCarController>();
GetCarInfo dashboard = car.AddComponent<GetCarInfo>();
IRDSCarControllerAI carAI = car.AddComponent<IRDSCarControllerAI>();
carAI.driverName = "Player";
carAI.carName = "Roadster";
carAI.racePosition = 2;
carAI.lap = 3;
carAI.fastestLapTime = 83.25f;
getCarData carData = car.AddComponent<getCarData>();

GameObject hud = new GameObject("HUD");
TouchController touch = hud.AddComponent<TouchController>();
Steering steering = hud.AddComponent<Steering>();
steering.controller = touch;
ButtonDown throttleButton = hud.AddComponent<ButtonDown>();
getRaceStartData raceStart = hud.AddComponent<getRaceStartData>();
// Each frame takes 0.35 off this countdown, leaving 0.15 after frame 1 and −0.20 after frame 2.
// GetCanRace is true at zero or below, so it first holds in frame 2.
IRDSStatistics.raceStartTime = 0.5f;

GameObject camera = new GameObject("Camera");
PerlinNoiseShake shake = camera.AddComponent<PerlinNoiseShake>();
shake.heightScale = 0.3f;

// GetTextValue indexes texts by the current language, so every language switched to needs an entry
// here; a key missing from a language only yields null.
LanguageManager.Instance.texts["en"] = new() { ["start"] = "Start race" };
LanguageManager.Instance.texts["de"] = new() { ["start"] = "Rennen starten" };
// The language is set before Start because a null language would make the dictionary lookup throw.
LanguageManager.Instance.language = "en";
GameObject startLabel = new GameObject("StartLabel");
UILabel label = startLabel.AddComponent<UILabel>();
startLabel.AddComponent<UILocalize>().localizedKey = "start";

GameObject[] scene = { shield, asteroid, car, hud, camera, startLabel };
foreach (GameObject obj in scene) obj.SendMessage("Start");
Console.WriteLine($"label at start: {label.text}");
// ChangeLanguage raises OnChangeLanguage, which updates the label without another Start.
LanguageManager.Instance.ChangeLanguage("de");
Console.WriteLine($"label after switching to German: {label.text}");

// The player holds the throttle button, steers right and shifts up for three frames.
hud.SendMessage("buttonDown");
// TouchController holds a single stick, so this index has to be 0 or GetStick throws; Steering
// passes on only the x of 0.6.
touch.GetStick(Steering.STICK_STEERING).deflection = new Vector2(0.6f, 0.2f);
for (int frame = 1; frame <= 3; frame++) {
	Time.time += 0.35f;
	IRDSStatistics.raceStartTime -= 0.35f;
	carAI.currentLapTime += 0.35f;
	// The HUD is updated first so that Steering and the countdown hold this frame's values before
	// they are copied to the car and printed.
	hud.SendMessage("Update");
	// The scene's wiring hands the HUD's touch stick and throttle button on to the car.
	controller.extSteer = steering.steeringValue;
	controller.extThrottle = throttleButton.isDown;
	controller.extGearup = true;
	// The HUD is left out here because it has already had its Update for this frame.
	foreach (GameObject obj in scene.Where(obj => obj != hud)) obj.SendMessage("Update");
	foreach (GameObject obj in scene) obj.SendMessage("LateUpdate");
	Console.WriteLine($"frame {frame}: countdown {raceStart.racecountdown:0.00}s, race started {raceStart.racestarted}; " +
		$"stick x {steering.steeringValue}, throttle button {throttleButton.isDown}; camera height {camera.transform.position.y:0.000}");
	Console.WriteLine($"  car input steer {controller.steer}, throttle {controller.throttle}, gear index {drivetrain.gear}; " +
		$"dashboard gear {dashboard.gearLabel}, {dashboard.RPM} rpm, {dashboard.speedMph:0.0} mph, {dashboard.speedKph:0.0} km/h");
}
hud.SendMessage("buttonUp");
Console.WriteLine($"throttle button after release: {throttleButton.isDown}");

// This is set before the Update so that getCarData fills in the total time, which it leaves empty
// while the race is on.
carAI.endRace = true;
carAI.totalTime = 251.5f;
car.SendMessage("Update");
carData.flipCar();
carData.respawnCar();
Console.WriteLine($"race data: {carData.driverName} in {carData.carName}, position {carData.racePosition}, lap {carData.currentLap}, " +
	$"lap time {carData.currentLapTime}, fastest {carData.fastestLapTime}, ended {carData.raceEnded}, total {carData.totalTime}; " +
	$"flipped {carAI.flipped}, respawn {carAI.respawn}");

for (int hit = 1; hit <= 11; hit++) shield.SendMessage("OnCollisionEnter", new Collision { transform = asteroid.transform });
// RandomUV entries are left out, and effects with slot −1 are printed by name alone.
Console.WriteLine("shield effects: " + string.Join(", ", EchoFXEvent.played.Where(e => e.Effect != "RandomUV")
	.Select(e => e.Slot < 0 ? e.Effect : $"{e.Effect} {e.Slot}")));

// The FSM actions, as the game's FSMs enter them.
SMInitializeSceneManager.sceneManager = new SMSceneManager {
	FirstScreen = "Intro", FirstScreenAfterGroup = "GarageMenu", FirstScreenAfterLastLevel = "Credits",
	ActionAfterGroup = SMWorkflowActionType.LoadScreen,
	Groups = new[] { ("City", new[] { "Downtown", "Harbour" }), ("Desert", new[] { "Canyon" }), ("Bonus", new string[0]) },
};
Application.loadedLevelName = "Harbour";
SMInitializeSceneManager.sceneManager.LevelProgress.CurrentLevelId = "Harbour";
// Enter runs the action, then reads any public storeResult field by reflection. Actions without
// that field print only whether they finished, and a null value prints as "null".
void Enter(string what, FsmStateAction action) {
	action.OnEnter();
	FsmString result = (FsmString)action.GetType().GetField("storeResult")?.GetValue(action);
	Console.WriteLine($"{what}: {(result == null ? "" : (result.Value ?? "null") + ", ")}finished {action.Finished}");
}
Enter("first screen", new SMGetFirstScreenName { storeResult = new() });
Enter("first group", new SMGetFirstGroupName { storeResult = new() });
Enter("first level", new SMGetFirstLevelName { storeResult = new() });
Enter("first level in Desert", new SMGetFirstLevelInGroupName { groupName = new() { Value = "Desert" }, storeResult = new() });
// Bonus has no levels, so the stored result is null.
Enter("first level in Bonus", new SMGetFirstLevelInGroupName { groupName = new() { Value = "Bonus" }, storeResult = new() });
Enter("group of Harbour", new SMGetGroupOfLevel { levelName = new() { Value = "Harbour" }, storeResult = new() });
Enter("screen after a group", new SMGetFirstScreenAfterGroupName { storeResult = new() });
Enter("screen after the last level", new SMGetFirstScreenAfterLastLevelName { storeResult = new() });
Enter("action after a group", new SMGetActionAfterGroup { storeResult = new() });
Enter("scene loaded", new SMGetCurrentSceneName { storeResult = new() });
Enter("level played", new SMGetCurrentPlayedLevelName { useSnapshot = new(), storeResult = new() });
// No snapshot has been taken yet in this run, so the action logs an error and the value stays
// "unchanged".
Enter("level in snapshot, none taken", new SMGetCurrentPlayedLevelName { useSnapshot = new() { Value = true }, storeResult = new() { Value = "unchanged" } });
// Copy is a MemberwiseClone, so the snapshot keeps Harbour when CurrentLevelId is reassigned on
// the live progress below.
Enter("take snapshot", new SMTakeLevelProgressSnapshot());
SMInitializeSceneManager.sceneManager.LevelProgress.CurrentLevelId = "Canyon";
Enter("level played, after moving on to Canyon", new SMGetCurrentPlayedLevelName { useSnapshot = new(), storeResult = new() });
Enter("level in snapshot", new SMGetCurrentPlayedLevelName { useSnapshot = new() { Value = true }, storeResult = new() });

// This CameraShake is the FSM action; the namespaced class printed on the next line is the
// plug-in's counter.
Enter("camera shake", new CameraShake());
Console.WriteLine($"  shakes asked of the camera shake plug-in: {ThinksquirrelSoftware.Utilities.CameraShake.shakes}");
GooglePlayManager games = GooglePlayManager.instance;
Enter("report achievement", new GooglePlayServicesReportAchievement { achievementName = new() { Value = "first_win" } });
Enter("show achievements", new GooglePlayServicesShowAchievements());
Console.WriteLine($"  achievements: {string.Join(", ", games.achievements)}; screen opened: {games.openedScreen}");
Enter("submit score", new GooglePlayServicesSubmitScore { leaderboardName = new() { Value = "best_lap" }, score = new() { Value = 8325 } });
Enter("show leaderboards", new GooglePlayServicesShowLeaderboards());
Console.WriteLine($"  scores: {string.Join(", ", games.scores.Select(s => $"{s.Key} {s.Value}"))}; screen opened: {games.openedScreen}");
