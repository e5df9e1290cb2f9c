/*
 * Drives the level scripts through the stubbed engine and checks what they do. Each test loads
 * scenes by number, feeds input as taps, holds or raw touches, and advances whole frames with
 * PlayerLoop.Run. It then asserts on component fields, static flags, stored progress and the
 * loaded level. Scripts talk through static fields such as TouchControl.moveCar,
 * PauseScript.isPaused, Slider.car_apply_texture and LevelSelection.sound, so one test's settings
 * can carry into the next. Several tests read a field named in their data by reflection, so one
 * body covers many screens or buttons.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// xUnit builds a fresh instance for every test, so Play.Reset runs once before each test.
	/// </summary>
	public LevelTests() {
		Play.Reset();
	}

	[Fact]
	public void OneSoundSettingGovernsEveryClickAndCrash() {
		// With sound set to false before any scene loads, the win screen's Playagain click is
		// still expected to play its clip once. After the level menu's sound button is tapped, a
		// crash is expected to play nothing. One flag therefore governs both sounds.
		LevelSelection.sound = false;
		Play.Load(2);
		Play.Load(3);
		Scenes.Park(Play.Car().gameObject);
		PlayerLoop.Run(2);
		WinScreen win = Play.Car().winscreen.GetComponent<WinScreen>();
		Scenes.Tap(win.Playagain);
		Assert.Equal(new[] { win.audio_clip }, win.audio.playedOneShots);

		// The 30 frames let the Playagain press finish loading before the level menu is looked up.
		PlayerLoop.Run(30);
		LevelSelection levels = Play.GuiLevels();
		PlayerLoop.Run();
		Scenes.Tap(levels.Sound_Bttn);
		Car_parked parked = Play.Car();
		Play.Crash(parked);
		PlayerLoop.Run();
		Assert.True(parked.losescreen.active);
		Assert.Empty(parked.audio_source1.playedOneShots);
	}

	[Fact]
	public void LevelAudioAddsTwoSourcesAndTheEngineLoopFades() {
		Play.Load(3);
		LevelAudio level = new GameObject("Audio").AddComponent<LevelAudio>();
		level.bg_clip = new AudioClip();
		Car_parked parked = Play.Car();
		// Holding full forward for 12 is expected to leave the car's engine source playing at
		// volume 0.5.
		Scenes.Hold("FWD_Full", 12);
		Assert.Same(level.bg_clip, level.audio_source.clip);
		Assert.NotSame(level.audio_source, level.audio_source1);
		Assert.Null(level.audio_source1.clip);
		Assert.True(parked.audio_source3.isPlaying);
		Assert.Equal(0.5f, parked.audio_source3.volume);
		// After the finger lifts, four frames in all are expected to take the engine volume from
		// 0.5 down to 0.35.
		Input.SetTouches(Scenes.Finger(0, Scenes.Controls["FWD_Full"], TouchPhase.Ended));
		PlayerLoop.Run();
		Input.SetTouches();
		PlayerLoop.Run(3);
		Assert.Equal(0.35, parked.audio_source3.volume, 0.001);
	}

	[Theory]
	[InlineData(3, "truck3")]
	[InlineData(0, "scene_truck")]
	public void TheChosenTruckDressesTheBody(int truck, string material) {
		Slider.car_apply_texture = truck;
		Play.Load(3);
		Assert.Equal(material, Play.Find<Car_Controller>("Player_car").car_body.renderer.material.name);
	}

	[Theory]
	[InlineData("FWD_Half", 1, 8.1f)]
	[InlineData("REV_Full", -1, 9.6f)]
	public void ASpeedButtonDrivesTheRearWheels(string button, int move, float torque) {
		Play.Load(3);
		Car_Controller controller = Play.Find<Car_Controller>("Player_car");
		// rpm is set from the wheel radius so that rpm × 60 × 2π × radius equals 5000, whatever
		// radius the scene gives.
		controller.wheel_RL1.rpm = 5000 / (60 * 2 * Mathf.PI * controller.wheel_RL1.radius);
		Scenes.Hold(button, 5);
		Assert.Equal(move, TouchControl.moveCar);
		Assert.True(TouchControl.controle_active);
		// Both rear wheels get the same torque, with the sign of the direction: +8.1 for half
		// forward and −9.6 for full reverse.
		Assert.Equal(torque * move, controller.wheel_RL1.motorTorque, 0.001);
		Assert.Equal(torque * move, controller.wheel_RR1.motorTorque, 0.001);
		// The expected arrow yaw works out to 180 − 5 / 2.5 × 63.2 = 180 − 126.4 = 53.6 degrees.
		Assert.Equal(180 - 5 / 2.5 * 63.2, Play.Find<RayCastController>("Controls").Arrow.localEulerAngles.y, 0.01);
	}

	[Theory]
	[InlineData(110, 1, false, 0, 0)]
	[InlineData(-110, -1, false, 0, 0)]
	[InlineData(0, 1, true, 0, 100)]
	[InlineData(0, 0, false, 0, 40)]
	public void CarControllerCutsTorqueAtItsTopSpeedsAndBrakes(float rpm, int move, bool handbrake, float motor, float brake) {
		Play.Load(3);
		Car_Controller controller = Play.Find<Car_Controller>("Player_car");
		controller.wheel_RL1.rpm = rpm;
		TouchControl.moveCar = move;
		TouchControl.handbrake = handbrake;
		PlayerLoop.Run();
		Assert.Equal(motor, controller.wheel_RL1.motorTorque);
		Assert.Equal(brake, controller.wheel_RL1.brakeTorque);
	}

	[Fact]
	public void WithoutControlTheDragGrowsUntilTheBodyTurnsKinematic() {
		Play.Load(3);
		Rigidbody body = Play.Car().rigidbody;
		TouchControl.controle_active = true;
		PlayerLoop.Run();
		Assert.False(body.isKinematic);
		// One frame without control is expected to raise drag to 0.801 while the body stays
		// dynamic.
		TouchControl.controle_active = false;
		PlayerLoop.Run();
		Assert.Equal(0.801, body.drag, 0.0001);
		// Starting just under 20, a single frame is expected to set drag to 50 and make the body
		// kinematic.
		body.drag = 19.9995f;
		PlayerLoop.Run();
		Assert.Equal(50, body.drag);
		Assert.True(body.isKinematic);
	}

	[Fact]
	public void DraggingTheWheelSteersTheFrontWheels() {
		Play.Load(3);
		Car_Controller controller = Play.Find<Car_Controller>("Player_car");
		SteeringControl steering = controller.joystickControl.GetComponent<SteeringControl>();
		// A sideways velocity is set before the drag so the car is moving while it steers.
		controller.rigidbody.velocity = new Vector3(15, 0, 0);
		// The finger begins at 0 degrees on the wheel and moves in 10-degree steps to 90, one
		// frame per step.
		for (int degrees = 0; degrees <= 90; degrees += 10) {
			Input.SetTouches(Scenes.Finger(1, Scenes.OnWheel(steering, degrees), degrees == 0 ? TouchPhase.Began : TouchPhase.Moved));
			PlayerLoop.Run();
		}
		PlayerLoop.Run();
		Assert.Equal(0.25, steering.x, 0.001);
		// Steering value 0.25 gives front wheels 25 × 0.25 = 6.25 degrees, and both front wheels
		// must match.
		Assert.Equal(25 * 0.25, controller.wheel_FL.steerAngle, 0.01);
		Assert.Equal(controller.wheel_FL.steerAngle, controller.wheel_FR.steerAngle);
		Input.SetTouches(Scenes.Finger(1, Scenes.OnWheel(steering, 90), TouchPhase.Ended));
		PlayerLoop.Run();
		Input.SetTouches();
		PlayerLoop.Run(9);
		// After release, nine frames are expected to bring the wheel back to 90 − 250 × 0.02 × 9 =
		// 45 degrees.
		Assert.Equal(90 - 250 * 0.02 * 9, steering.finalangle, 0.01);
		// A new finger dragging from 270 to 280 adds its 10 degrees on top of a tenth return
		// frame: 90 − 50 + 10 = 50.
		Input.SetTouches(Scenes.Finger(2, Scenes.OnWheel(steering, 270), TouchPhase.Moved));
		PlayerLoop.Run();
		Input.SetTouches(Scenes.Finger(2, Scenes.OnWheel(steering, 280), TouchPhase.Moved));
		PlayerLoop.Run();
		Assert.Equal(90 - 250 * 0.02 * 10 + 10, steering.finalangle, 0.01);
	}

	[Fact]
	public void TheWheelTurnsTheShortWayAcrossZeroAndStopsAtOneTurn() {
		// This wheel is built alone, without loading a scene; one frame runs before any touch is
		// given.
		SteeringControl steering = new GameObject("Wheel").AddComponent<SteeringControl>();
		PlayerLoop.Run();
		Input.SetTouches(Scenes.Finger(0, Scenes.OnWheel(steering, 350), TouchPhase.Began));
		PlayerLoop.Run();
		Input.SetTouches(Scenes.Finger(0, Scenes.OnWheel(steering, 10), TouchPhase.Moved));
		PlayerLoop.Run();
		// Dragging from 350 to 10 is expected to count as +20 degrees, across zero rather than
		// −340 the long way.
		Assert.Equal(20, steering.finalangle, 0.01);
		// The drag goes on in 30-degree steps up to 800, which is more than two turns, yet the
		// angle is expected to stop at exactly 360.
		for (int degrees = 40; degrees <= 800; degrees += 30) {
			Input.SetTouches(Scenes.Finger(0, Scenes.OnWheel(steering, degrees), TouchPhase.Moved));
			PlayerLoop.Run();
		}
		Assert.Equal(360, steering.finalangle);
	}

	[Theory]
	[InlineData(22, "winscreen")]
	[InlineData(3, "congscreen")]
	public void ParkingOnAllFourCornersWins(int lastLevel, string screen) {
		PlayerData.SetLevel(3);
		Play.Load(3);
		Car_parked parked = Play.Car();
		parked.last_level = lastLevel;
		Scenes.Park(parked.gameObject);
		PlayerLoop.Run();
		Assert.True(((GameObject)typeof(Car_parked).GetField(screen).GetValue(parked)).active);
		Assert.False(parked.control.active);
		Assert.True(parked.rigidbody.isKinematic);
		Assert.False(parked.GetComponent<Car_Controller>().enabled);
		Assert.Equal(4, PlayerData.getLevel());
	}

	[Theory]
	[InlineData(3, true, 4)]
	[InlineData(5, false, 5)]
	public void AWinOutranksACrashAndAReplayKeepsLaterProgress(int stored, bool crash, int after) {
		PlayerData.SetLevel(stored);
		Play.Load(3);
		Car_parked parked = Play.Car();
		Scenes.Park(parked.gameObject);
		if (crash)
			Play.Crash(parked);
		PlayerLoop.Run();
		Assert.True(parked.winscreen.active);
		Assert.False(parked.losescreen.active);
		Assert.Equal(after, PlayerData.getLevel());
	}

	[Theory]
	[InlineData("Top_left")]
	[InlineData("Top_right")]
	[InlineData("Bottom_left")]
	[InlineData("Bottom_right")]
	public void AnotherObjectEnteringACornerClearsItAndThereIsNoWin(string corner) {
		Play.Load(3);
		Car_parked parked = Play.Car();
		Scenes.Park(parked.gameObject);
		// A crate entering one corner trigger after parking is expected to cancel the win, so
		// controls stay up.
		GameObject.Find(corner).SendMessage("OnTriggerEnter", new GameObject("Crate").AddComponent<Collider>());
		PlayerLoop.Run();
		Assert.False(parked.winscreen.active);
		Assert.True(parked.control.active);
	}

	[Fact]
	public void ACrashLoses() {
		Play.Load(3);
		Car_parked parked = Play.Car();
		Play.Crash(parked);
		PlayerLoop.Run();
		Assert.True(parked.losescreen.active);
		Assert.True(parked.rigidbody.isKinematic);
		Assert.False(parked.audio_source3.isPlaying);
		Assert.Equal(new[] { parked.car_crash_clip }, parked.audio_source1.playedOneShots);
		// A second collision after the loss is expected to leave the lose screen up and the
		// controls hidden.
		parked.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Curb")));
		PlayerLoop.Run();
		Assert.True(parked.losescreen.active);
		Assert.False(parked.control.active);
	}

	[Fact]
	public void TheClockCountsUpBlanksWhilePausedAndTimesOutAtTwoMinutes() {
		Play.Load(3);
		TextMesh clock = Play.Find<TextMesh>("Clock");
		PlayerLoop.Run(9);
		// Nine frames are expected to show "0:0:20". While paused, the clock text is blank.
		Assert.Equal("0:0:20", clock.text);
		PauseScript.isPaused = true;
		PlayerLoop.Run();
		Assert.Equal("", clock.text);
		PauseScript.isPaused = false;
		// After unpausing, the long run is expected to end the two-minute limit and show the
		// time-up screen.
		PlayerLoop.Run(125, 1);
		Assert.True(Play.Car().timeupscreen.active);
	}

	[Theory]
	[InlineData(17, 1, true)]
	[InlineData(18, 1, false)]
	[InlineData(18, 3, true)]
	public void TheClockRollsSecondsIntoMinutesAndTimesOutByScene(int scene, int minutes, bool timeUp) {
		Play.Load(scene);
		Timer timer = Play.Find<Timer>("Clock");
		timer.minutes = minutes;
		timer.seconds = 59;
		timer.miliseconds = 99;
		PlayerLoop.Run();
		Assert.Equal(minutes + 1 + ":0:2", timer.timer.text);
		Assert.Equal(timeUp, Timer.timeup);
	}

	[Fact]
	public void PauseStopsTimeContinueResumesAndLevelSelectionLeaves() {
		Play.Load(3);
		Car_parked parked = Play.Car();
		TouchControl touch = Play.Find<TouchControl>("Controls");
		Scenes.Tap(touch.pauseButton);
		// The pause tap is expected to set timeScale to 0, hide the mirror and show the pause
		// screen.
		Assert.Equal(0, Time.timeScale);
		Assert.False(parked.mirrorFrame.active);
		Assert.True(parked.pausescreen.active);
		PauseMenuScreen pause = parked.pausescreen.GetComponent<PauseMenuScreen>();
		Scenes.Tap(pause.ContinueTex);
		Assert.False(PauseScript.isPaused);
		Assert.Equal(1, Time.timeScale);
		// After Continue is tapped, the button is expected to show its original texture again.
		Assert.Same(pause.ContinueTex.GetComponent<MouseDown>().originalTexture, pause.ContinueTex.texture);
		PlayerLoop.Run();
		Scenes.Tap(touch.levelselection);
		// Level selection is tapped after one running frame, and 25 frames later scene 2 is
		// expected to be loaded.
		PlayerLoop.Run(25);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData("RestartTex", 3)]
	[InlineData("MenuButton", 2)]
	public void ThePauseMenuRestartsOrLeavesTheLevel(string button, int scene) {
		Play.Load(3);
		GameObject car = Play.Car().gameObject;
		Scenes.Tap(Play.Find<TouchControl>("Controls").pauseButton);
		PauseMenuScreen pause = Play.Car().pausescreen.GetComponent<PauseMenuScreen>();
		Scenes.Tap((GUITexture)typeof(PauseMenuScreen).GetField(button).GetValue(pause));
		PlayerLoop.Run(25);
		Assert.Equal(scene, Application.loadedLevel);
		// Restart reloads scene 3, so a different Player_car object is expected. The menu button
		// loads scene 2.
		Assert.NotSame(car, GameObject.Find("Player_car"));
	}

	[Fact]
	public void TheCameraButtonSwapsToTheDriverViewAndBack() {
		Play.Load(3);
		Change_camera cameras = Play.Find<Change_camera>("Camera_switch");
		GameObject mirror = Play.Car().mirrorFrame;
		// The mirror is hidden first so the test can see the driver view turn it back on.
		mirror.active = false;
		Scenes.Tap(cameras.camera_gui);
		Assert.True(cameras.camera_driver.active && cameras.camera_driver_back.active && cameras.DiverDirectionalArrow.active);
		Assert.False(cameras.camera_scene.active || cameras.GameDirectionalArrow.active);
		Assert.True(mirror.active);
		Scenes.Tap(cameras.camera_gui);
		Assert.True(cameras.camera_scene.active && cameras.GameDirectionalArrow.active);
		Assert.False(cameras.camera_driver.active || cameras.camera_driver_back.active || cameras.DiverDirectionalArrow.active);
	}

	[Fact]
	public void TheWinScreenPopsUpTheAdAndNextLoadsTheNextLevel() {
		Play.Load(3);
		Car_parked parked = Play.Car();
		Scenes.Park(parked.gameObject);
		// The house ad is expected to appear on the 21st frame after parking and not by the 20th.
		PlayerLoop.Run(20);
		Assert.Null(GameObject.Find("houseadpop(Clone)"));
		PlayerLoop.Run();
		Assert.NotNull(GameObject.Find("houseadpop(Clone)"));
		Scenes.Tap(parked.winscreen.GetComponent<WinScreen>().NextLevel);
		PlayerLoop.Run(25);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Theory]
	[InlineData("winscreen", "Playagain", 3)]
	[InlineData("losescreen", "Playagain", 3)]
	[InlineData("losescreen", "Levelselection", 2)]
	[InlineData("timeupscreen", "Playagain", 3)]
	[InlineData("timeupscreen", "Menu", 1)]
	[InlineData("congscreen", "Playagain", 0)]
	public void EndScreenButtonsLoadTheirScene(string screen, string button, int scene) {
		Play.Load(3);
		Car_parked parked = Play.Car();
		// The car is switched off and the end screen shown directly, so each screen's own button
		// is tested without playing to that outcome.
		parked.gameObject.active = false;
		GameObject shown = (GameObject)typeof(Car_parked).GetField(screen).GetValue(parked);
		shown.active = true;
		PlayerLoop.Run();
		// The first behaviour on the screen object is taken as its script, and the button field is
		// read from it by name.
		Component script = shown.GetComponent(typeof(MonoBehaviour));
		Scenes.Tap((GUITexture)script.GetType().GetField(button).GetValue(script));
		PlayerLoop.Run(25);
		Assert.Equal(scene, Application.loadedLevel);
		// Player_car is expected to exist only when the loaded scene is 3.
		Assert.Equal(scene == 3, GameObject.Find("Player_car") != null);
	}

	[Theory]
	[InlineData("MenuButton", 0)]
	[InlineData("PlayAgain", 1)]
	public void GameWin2GoesToTheSplashOrReloads(string button, int scene) {
		Play.Load(1);
		// GameWin2 is built by hand with an AudioSource and two buttons at fixed screen positions.
		// After the tap, the Game_win object is expected to be gone in the loaded scene.
		GameWin2 screen = new GameObject("Game_win").AddComponent<GameWin2>();
		screen.gameObject.AddComponent<AudioSource>();
		screen.MenuButton = Scenes.Button("Menu", 0.3f, 0.5f);
		screen.PlayAgain = Scenes.Button("Again", 0.6f, 0.5f);
		PlayerLoop.Run();
		Scenes.Tap((GUITexture)typeof(GameWin2).GetField(button).GetValue(screen));
		PlayerLoop.Run(25);
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Null(GameObject.Find("Game_win"));
	}
}
