/*
 * Builds every scene in code and hands the builders to PlayerLoop by build index, so Register must
 * run before the first LoadLevel. Screen points become boxes 5 units along a camera's ray, and
 * buttons become 80-pixel GUITexture squares around viewport points, so the input helpers can hit
 * them. Tap presses and releases the mouse over two frames. Hold and Finger set touches that
 * persist until they are changed. Park sends the trigger messages a physics step would send, and
 * RunUntil loops frames until the caller's condition holds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The engine's part: each scene the scripts load, built in code as its scene file would build it,
/// with blank placeholder textures, clips and materials; and the player's taps and touches.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// This is the centre of the default 800 x 480 screen. Splash widens its box around this point
	/// so that a tap here lands on it.
	/// </summary>
	public static readonly Vector2 SplashTab = new Vector2(400, 240);

	/// <summary>
	/// Where the level's speed buttons, stop and wheel_controller boxes stand on the screen, seen
	/// through the controls camera.
	/// </summary>
	public static readonly Dictionary<string, Vector2> Controls = new Dictionary<string, Vector2> {
		{ "FWD_Slow", new Vector2(560, 420) }, { "FWD_Half", new Vector2(630, 420) }, { "FWD_Full", new Vector2(700, 420) },
		{ "REV_Slow", new Vector2(560, 340) }, { "REV_Half", new Vector2(630, 340) }, { "REV_Full", new Vector2(700, 340) },
		{ "stop", new Vector2(630, 260) }, { "wheel_controller", new Vector2(450, 100) }
	};

	/// <summary>
	/// Level n's box on the level selection screen: five a row, four rows.
	/// </summary>
	public static Vector2 LevelButton(int n) {
		// The column is (n - 1) % 5 and the row is (n - 1) / 5, spaced 140 pixels across and 90
		// down from y 400. Level 7 sits at (260, 310) and level 20 at (680, 130).
		return new Vector2(120 + (n - 1) % 5 * 140, 400 - (n - 1) / 5 * 90);
	}

	public static void Register() {
		PlayerLoop.Register(0, Splash);
		// Preloader.preloader_int is read when Register runs, so its value at that moment picks
		// the build index.
		PlayerLoop.Register(Preloader.preloader_int, Preloading);
		PlayerLoop.Register(1, Menu);
		PlayerLoop.Register(2, LevelChoice);
		// Scenes 3 to 22 share one builder for the twenty levels. LevelChoice maps level n to
		// scene n + 2.
		for (int level = 3; level <= 22; level++)
			PlayerLoop.Register(level, Level);
	}

	static Texture Art(string name) {
		return new Texture { name = name };
	}

	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	static Camera View(string name, Vector3 position) {
		GameObject view = new GameObject(name);
		view.transform.position = position;
		return view.AddComponent<Camera>();
	}

	static GameObject Child(string name, GameObject parent) {
		GameObject child = new GameObject(name);
		// Parenting places the child under the truck. Wheel and Level use it for the meshes,
		// wheels, body and driver cameras.
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// A GUITexture 80 pixels square, centred on a viewport point.
	/// </summary>
	public static GUITexture Button(string name, float x, float y) {
		GUITexture button = new GameObject(name).AddComponent<GUITexture>();
		button.transform.position = new Vector3(x, y, 0);
		// The inset centres the 80-pixel square on the viewport point. At (0.8, 0.1) on 800 x 480,
		// GetScreenRect gives x 600 and y 8, with a width of 80.
		button.pixelInset = new Rect(-40, -40, 80, 80);
		button.texture = Art(name);
		return button;
	}

	/// <summary>
	/// A box collider 5 units from the camera, under a screen point.
	/// </summary>
	public static GameObject Box(string name, Camera view, Vector2 screen) {
		// This uses the same camera and screen point a later raycast will use, so the box centre
		// lies on that ray.
		Ray ray = view.ScreenPointToRay(screen);
		GameObject box = new GameObject(name);
		box.AddComponent<Collider>();
		box.transform.position = ray.origin + ray.direction * 5;
		// Collider boxes follow localScale along the world axes, which gives a 0.6-unit cube
		// unless the caller rescales it as Splash does.
		box.transform.localScale = Vector3.one * 0.6f;
		return box;
	}

	static T Sounding<T>(string name) where T : Component {
		GameObject g = new GameObject(name);
		// Every sounding script gets an AudioSource on its own object.
		g.AddComponent<AudioSource>();
		return g.AddComponent<T>();
	}

	static void Splash() {
		Console.WriteLine("scene 0: splash");
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		Camera ui = View("UICamera", new Vector3(0, 0, -100));
		// The box is widened to 6 by 3 by 0.1 around the point under SplashTab.
		Box("SplashTab", ui, SplashTab).transform.localScale = new Vector3(6, 3, 0.1f);
		GameObject splash = new GameObject("Splash");
		SPlashScreen screen = splash.AddComponent<SPlashScreen>();
		screen.Splash_screen = splash.AddComponent<GUITexture>();
		// This is the scene index the splash moves on to, the menu.
		screen.Next_Screen = 1;
		screen.audio_clip = Clip("splash");
	}

	static void Preloading() {
		Console.WriteLine("scene " + Preloader.preloader_int + ": preloader, on to scene " + Preloader.level_int);
		GameObject loading = new GameObject("Preloader");
		Preloader preloader = loading.AddComponent<Preloader>();
		preloader.loading_gui_texture = loading.AddComponent<GUITexture>();
		// Three loading frames for the preloader's GUITexture.
		preloader.texture = new[] { Art("loading1"), Art("loading2"), Art("loading3") };
	}

	static void Menu() {
		Console.WriteLine("scene 1: menu");
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		Slider slider = Sounding<Slider>("Showroom");
		// Forward and right share one GUITexture, as do backward and left. The original textures
		// below are read from them.
		slider.forward_gui_texture = slider.right_texture = Button("Right_arrow", 0.9f, 0.5f);
		slider.backward_gui_texture = slider.left_texture = Button("Left_arrow", 0.1f, 0.5f);
		slider.rightButtonOriginalTex = slider.forward_gui_texture.texture;
		slider.leftButtonOriginalTex = slider.backward_gui_texture.texture;
		Transform[] slots = new Transform[4];
		for (int i = 0; i < 4; i++) {
			slots[i] = new GameObject("Slot" + (i + 1)).transform;
			// Four slots stand 10 units apart on x, from 0 to 30, one for each truck.
			slots[i].position = new Vector3(10 * i, 0, 0);
		}
		slider.transform1 = slots[0];
		slider.transform2 = slots[1];
		slider.transform3 = slots[2];
		slider.transform4 = slots[3];
		slider.Truck_1 = Truck("Truck_1");
		slider.Truck_2 = Truck("Truck_2");
		slider.Truck_3 = Truck("Truck_3");
		slider.Truck_4 = Truck("Truck_4");
		slider.speed = 5;
		slider.audio_clip = Clip("click");
		UISelection selection = Sounding<UISelection>("Selection");
		selection.accept = Button("Accept", 0.8f, 0.1f);
		selection.back = Button("Back", 0.2f, 0.1f);
		// Accept leads to scene 2, the level selection, and back leads to scene 0, the splash.
		selection.gamelevel = 2;
		selection.backlevel = 0;
		selection.audio_clip = Clip("click");
	}

	static Transform Truck(string name) {
		GameObject truck = new GameObject(name);
		// Each truck object carries a CarRotation with a rotation_speed of 30.
		truck.AddComponent<CarRotation>().rotation_speed = 30;
		return truck.transform;
	}

	/// <summary>
	/// The twenty level boxes under the main camera, set as the scene file sets them by name: level
	/// 1 open, the others locked until LevelSelectionManager opens them.
	/// </summary>
	static void LevelChoice() {
		Console.WriteLine("scene 2: level selection");
		GameObject main = new GameObject("Main Camera") { tag = "MainCamera" };
		Camera view = main.AddComponent<Camera>();
		LevelSelectionManager manager = Sounding<LevelSelectionManager>("LevelSelection");
		Texture locked = Art("locked");
		for (int n = 1; n <= 20; n++) {
			GameObject box = Box("Level" + n + "Button", view, LevelButton(n));
			Texture open = Art("level" + n);
			// Level 1 shows its own art, while levels 2 to 20 share one locked texture. Their own
			// art waits in the _level fields set below.
			box.AddComponent<Renderer>().material.mainTexture = n == 1 ? open : locked;
			// Fields are set by name through reflection. GetField finds only public fields and
			// returns null for a missing name, in which case SetValue throws.
			typeof(LevelSelectionManager).GetField("Level" + n).SetValue(manager, box);
			typeof(LevelSelectionManager).GetField("_level" + n).SetValue(manager, open);
			typeof(LevelSelectionManager).GetField("_level" + n + "_glow").SetValue(manager, Art("level" + n + "_glow"));
			// Level n loads scene n + 2, so Play after Level1Button leads to scene 3.
			typeof(LevelSelectionManager).GetField("Level_" + n).SetValue(manager, n + 2);
		}
		manager.nextButton = Button("Play", 0.85f, 0.08f);
		// playbutton is the Play GUITexture's own object. _playButtonTexture is its first texture,
		// kept beside the glow texture.
		manager.playbutton = manager.nextButton.gameObject;
		manager._playButtonTexture = manager.nextButton.texture;
		manager._playButtonGlowTexture = Art("Play_glow");
		manager.menuButton = Button("Menu", 0.15f, 0.08f);
		// The menu button leads back to scene 1.
		manager.Back_Screen = 1;
		manager.audio_clip = Clip("click");
		LevelSlider pages = Sounding<LevelSlider>("Level_slider");
		pages.forward_gui_texture = Button("Next_page", 0.95f, 0.5f);
		pages.backward_gui_texture = Button("Previous_page", 0.05f, 0.5f);
		pages.rightButtonOriginalTex = pages.forward_gui_texture.texture;
		pages.leftButtonOriginalTex = pages.backward_gui_texture.texture;
		pages.transform1 = new GameObject("Page1").transform;
		pages.transform2 = new GameObject("Page2").transform;
		// Page 2 stands 10 units to the left of page 1, which is at the origin.
		pages.transform2.position = new Vector3(-10, 0, 0);
		pages.Panel_1 = new GameObject("Panel_1").transform;
		pages.Panel_2 = new GameObject("Panel_2").transform;
		pages.speed = 5;
		pages.audio_clip = Clip("click");
	}

	static WheelCollider Wheel(string name, GameObject car, out Transform mesh) {
		// The mesh transform goes out through mesh. The collider sits on a separate child named
		// without the suffix.
		mesh = Child(name + "_mesh", car).transform;
		return Child(name, car).AddComponent<WheelCollider>();
	}

	/// <summary>
	/// A level: the truck and its wheels, the controls, the steering wheel, the clock, the camera
	/// switch, the parking bay's four corners and the end and pause screens.
	/// </summary>
	static void Level() {
		// Scene n is level n - 2, so scene 3 prints level 1.
		Console.WriteLine("scene " + Application.loadedLevel + ": level " + (Application.loadedLevel - 2));
		Camera main = View("Main Camera", new Vector3(0, 20, -20));
		main.tag = "MainCamera";
		GameObject car = new GameObject("Player_car") { tag = "PlayerCar" };
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		Car_Controller controller = car.AddComponent<Car_Controller>();
		Car_parked parked = car.AddComponent<Car_parked>();
		// Each out argument writes the mesh straight into the controller's matching transform
		// field.
		controller.wheel_FL = Wheel("wheel_FL", car, out controller.wheel_FL_Trans);
		controller.wheel_FR = Wheel("wheel_FR", car, out controller.wheel_FR_Trans);
		controller.wheel_RL1 = Wheel("wheel_RL1", car, out controller.wheel_RL1_Trans);
		controller.wheel_RR1 = Wheel("wheel_RR1", car, out controller.wheel_RR1_Trans);
		controller.car_body = Child("Body", car);
		// The body starts as scene_truck, unlike the four truck materials, so its name later shows
		// whether the controller swapped it.
		controller.car_body.AddComponent<Renderer>().material = new Material { name = "scene_truck" };
		controller.car1_D_texture = new Material { name = "truck1" };
		controller.car2_D_texture = new Material { name = "truck2" };
		controller.car3_D_texture = new Material { name = "truck3" };
		controller.car4_D_texture = new Material { name = "truck4" };
		GameObject driver = Child("Driver_Camera", car);
		driver.AddComponent<Camera>();
		GameObject driverBack = Child("Driver_Back_Camera", car);
		driverBack.AddComponent<Camera>();
		GameObject mirror = new GameObject("Mirror_Frame");

		GameObject wheel = new GameObject("Steering_wheel");
		GUITexture wheelArea = wheel.AddComponent<GUITexture>();
		wheel.AddComponent<SteeringControl>().wheel = new Texture2D();
		// The same GUITexture becomes the touch area below, which lets Program reach
		// SteeringControl through the controller.
		controller.joystickControl = wheelArea;

		TouchControl touch = Sounding<TouchControl>("Controls");
		RayCastController buttons = touch.gameObject.AddComponent<RayCastController>();
		buttons.cam1 = View("Controls_Camera", new Vector3(0, -50, 0));
		// Each control gets a box named by its key, under its point as cam1 sees it, so raycasts
		// from cam1 at those points meet it.
		foreach (KeyValuePair<string, Vector2> control in Controls)
			Box(control.Key, buttons.cam1, control.Value);
		buttons.Arrow = new GameObject("Needle").transform;
		touch.joystick_area = wheelArea;
		touch.joystick_area_tran = wheel.transform;
		touch.camera_change = Button("Camera_change", 0.5f, 0.92f);
		touch.levelselection = Button("Level_selection", 0.06f, 0.92f);
		touch.pauseButton = Button("Pause", 0.94f, 0.92f);
		touch.audio_clip = Clip("click");

		GameObject clock = new GameObject("Clock");
		clock.AddComponent<TextMesh>();
		clock.AddComponent<Timer>();

		Change_camera cameras = Sounding<Change_camera>("Camera_switch");
		cameras.camera_scene = main.gameObject;
		cameras.camera_driver = driver;
		cameras.camera_driver_back = driverBack;
		cameras.camera_gui = touch.camera_change;
		cameras.GameDirectionalArrow = new GameObject("Game_arrow");
		cameras.DiverDirectionalArrow = new GameObject("Driver_arrow");
		cameras.audio_clip = Clip("click");

		// Each corner pairs its script with a Collider, and Park finds them by these names.
		new GameObject("Top_left").AddComponent<Top_left>().gameObject.AddComponent<Collider>();
		new GameObject("Top_right").AddComponent<Top_right>().gameObject.AddComponent<Collider>();
		new GameObject("Bottom_left").AddComponent<Bottom_left>().gameObject.AddComponent<Collider>();
		new GameObject("Bottom_right").AddComponent<Bottom_right>().gameObject.AddComponent<Collider>();

		WinScreen win = Sounding<WinScreen>("winscreen");
		win.Playagain = Button("Win_play_again", 0.35f, 0.5f);
		win.NextLevel = Button("Win_next", 0.65f, 0.5f);
		LoseScreen lose = Sounding<LoseScreen>("losescreen");
		lose.Playagain = Button("Lose_play_again", 0.35f, 0.5f);
		lose.Levelselection = Button("Lose_level_selection", 0.65f, 0.5f);
		// Scene 2 is the level selection.
		lose._levelselection = 2;
		TimeUpScreen timeUp = Sounding<TimeUpScreen>("timeupscreen");
		timeUp.Playagain = Button("Time_up_play_again", 0.35f, 0.5f);
		timeUp.Menu = Button("Time_up_menu", 0.65f, 0.5f);
		GameWin congratulation = Sounding<GameWin>("congscreen");
		congratulation.Playagain = Button("Game_win_play_again", 0.5f, 0.5f);
		PauseMenuScreen pause = Sounding<PauseMenuScreen>("pausescreen");
		pause.ContinueTex = Button("Continue", 0.3f, 0.3f);
		MouseDown pressed = pause.ContinueTex.gameObject.AddComponent<MouseDown>();
		// MouseDown gets Continue's first texture and a separate tap texture.
		pressed.originalTexture = pause.ContinueTex.texture;
		pressed.tapTexture = Art("Continue_tap");
		pause.RestartTex = Button("Restart", 0.5f, 0.3f);
		pause.MenuButton = Button("Pause_menu", 0.7f, 0.3f);
		// One click clip is shared by all five screens.
		win.audio_clip = lose.audio_clip = timeUp.audio_clip = congratulation.audio_clip = pause.audio_clip = Clip("click");

		PauseScript pausing = new GameObject("Pausing").AddComponent<PauseScript>();
		// The chained assignments give PauseScript and Car_parked the very same pause screen,
		// controls and clock objects.
		pausing.pausescreen = parked.pausescreen = pause.gameObject;
		pausing.control = parked.control = touch.gameObject;
		pausing.timer = parked.timer = clock;
		pausing.mirrorframe = mirror;
		pausing.driverbackcamera = driverBack;
		parked.wheel_controller = wheel;
		parked.wheel_control_arrow = new GameObject("Wheel_arrow");
		parked.winscreen = win.gameObject;
		parked.losescreen = lose.gameObject;
		parked.timeupscreen = timeUp.gameObject;
		parked.congscreen = congratulation.gameObject;
		parked.car_start = Clip("car_start");
		parked.car_crash_clip = Clip("car_crash");
		parked.BG_clip = Clip("background");
		parked.Acc = Clip("engine");
		// These screens are hidden from the start. Frame wakes and starts only behaviours on
		// active objects, so their scripts wait until something shows them. Program reads
		// winscreen.active after parking.
		foreach (GameObject screen in new[] { win.gameObject, lose.gameObject, timeUp.gameObject, congratulation.gameObject, pause.gameObject })
			screen.active = false;
	}

	public static void Tap(Vector2 point) {
		Input.SetMouse(point, true);
		// In the first frame, Input.NextFrame turns the new press into pressedNow.
		// GetMouseButtonDown is then true, and OnMouseDown reaches the GUITextures under the
		// point.
		PlayerLoop.Run();
		Input.SetMouse(point, false);
		// In the second frame, the release sends OnMouseUp to the same objects. A single Run would
		// leave the button held.
		PlayerLoop.Run();
	}

	public static void Tap(GUITexture button) {
		// Taps the centre of the screen rect, so Accept at (0.8, 0.1) is tapped at (640, 48).
		Rect area = button.GetScreenRect();
		Tap(new Vector2(area.x + area.width / 2, area.y + area.height / 2));
	}

	/// <summary>
	/// The point on the steering wheel, 100 pixels from its centre, at a GUI angle (degrees from
	/// +x, turning toward the bottom of the screen).
	/// </summary>
	public static Vector2 OnWheel(SteeringControl steering, float degrees) {
		float angle = degrees * Mathf.Deg2Rad;
		// steering.rect counts y down from the top, so its centre is flipped into screen pixels
		// counted up from the bottom. 0 degrees lands 100 pixels right of centre, and 90 degrees
		// lands 100 pixels lower on screen.
		return new Vector2(steering.rect.x + steering.rect.width / 2 + 100 * Mathf.Cos(angle), Screen.height - steering.rect.y - steering.rect.height / 2 - 100 * Mathf.Sin(angle));
	}

	/// <summary>
	/// What the physics does when the truck stands in the bay: OnTriggerEnter on the four corners.
	/// </summary>
	public static void Park(GameObject car) {
		// Each corner receives the car's Collider as the message argument, in this fixed order.
		foreach (string corner in new[] { "Top_left", "Top_right", "Bottom_left", "Bottom_right" })
			GameObject.Find(corner).SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
	}

	public static Touch Finger(int id, Vector2 position, TouchPhase phase) {
		return new Touch { fingerId = id, position = position, phase = phase };
	}

	/// <summary>
	/// Holds a finger on one of the level's control boxes: the frame it lands, then held still.
	/// </summary>
	public static void Hold(string control, int frames) {
		// Began lasts one frame, then Stationary lasts for the given number of frames, one frame
		// more in all. The touch stays after the method returns.
		Input.SetTouches(Finger(0, Controls[control], TouchPhase.Began));
		PlayerLoop.Run();
		Input.SetTouches(Finger(0, Controls[control], TouchPhase.Stationary));
		PlayerLoop.Run(frames);
	}

	/// <summary>
	/// Runs frames until done holds, at most frames of them; says whether it holds.
	/// </summary>
	public static bool RunUntil(Func<bool> done, int frames = 500) {
		// done is checked before each frame, so if it already holds, no frame runs.
		for (int i = 0; i < frames && !done(); i++)
			PlayerLoop.Run();
		// done is checked once more so the answer reflects the last frame. It is false if every
		// frame passed without the condition holding.
		return done();
	}
}
