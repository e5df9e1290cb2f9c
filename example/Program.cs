/*
 * Drives the game from its host side. Scenes registers the scene builders first. Each step then
 * feeds a tap, a touch or a trigger, runs frames and prints the values that step should change. A
 * load queued during a frame builds its scene only at that frame's end. So each RunUntil on
 * loadedLevel is followed by one more frame, in which the new scene's behaviours Awake and Start
 * before the next tap.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays one session: splash, menu (truck 2), level selection (level 1), a drive and a park in
/// scene 3, then Next into scene 4. Exits 0 when the session reached scene 4.
/// </summary>
public static class Program
{
	static void Step(string text) {
		Console.WriteLine("> " + text);
	}

	public static int Main() {
		Scenes.Register();
		Application.LoadLevel(0);
		// The first frame builds the splash at its end, and the second wakes and starts it.
		PlayerLoop.Run(2);

		Step("tap SplashTab");
		Scenes.Tap(Scenes.SplashTab);
		Scenes.RunUntil(() => Application.loadedLevel == 1);
		PlayerLoop.Run();

		Step("tap the showroom's forward arrow");
		Scenes.Tap(GameObject.Find("Showroom").GetComponent<Slider>().forward_gui_texture);
		Console.WriteLine("  truck " + Slider.car_apply_texture + ", saved Truck " + PlayerData.getTruckID());
		Step("tap accept");
		Scenes.Tap(GameObject.Find("Selection").GetComponent<UISelection>().accept);
		Scenes.RunUntil(() => Application.loadedLevel == 2);
		PlayerLoop.Run();

		Step("tap Level1Button");
		Scenes.Tap(Scenes.LevelButton(1));
		// The selection gets thirty frames after the tap before level_int is printed.
		PlayerLoop.Run(30);
		Console.WriteLine("  level_int " + Preloader.level_int);
		Step("tap Play");
		Scenes.Tap(GameObject.Find("LevelSelection").GetComponent<LevelSelectionManager>().nextButton);
		Scenes.RunUntil(() => Application.loadedLevel == 3);
		PlayerLoop.Run();
		GameObject car = GameObject.Find("Player_car");
		Car_Controller controller = car.GetComponent<Car_Controller>();
		Console.WriteLine("  the truck wears " + controller.car_body.renderer.material.name);

		Step("hold FWD_Full");
		// Finger 0 stays on FWD_Full after Hold returns, because touches hold until they are
		// changed. Ten more frames follow the frame it lands.
		Scenes.Hold("FWD_Full", 10);
		Console.WriteLine("  moveCar " + TouchControl.moveCar + ", rear motor torque " + controller.wheel_RL1.motorTorque);

		Step("drag a quarter turn around the steering wheel");
		SteeringControl steering = controller.joystickControl.GetComponent<SteeringControl>();
		for (int degrees = 0; degrees <= 90; degrees += 10) {
			// The loop runs ten frames, from 0 to 90 degrees in steps of 10. Finger 1 begins at 0
			// and moves after that, while finger 0 keeps the throttle held.
			Input.SetTouches(Scenes.Finger(0, Scenes.Controls["FWD_Full"], TouchPhase.Stationary), Scenes.Finger(1, Scenes.OnWheel(steering, degrees), degrees == 0 ? TouchPhase.Began : TouchPhase.Moved));
			PlayerLoop.Run();
		}
		PlayerLoop.Run();
		Console.WriteLine("  front steer angle " + controller.wheel_FL.steerAngle + ", clock " + GameObject.Find("Clock").GetComponent<TextMesh>().text);
		// Calling it with no arguments clears every touch, which lifts both fingers.
		Input.SetTouches();
		PlayerLoop.Run();

		Step("the truck parks: OnTriggerEnter on the four corners");
		// The four trigger messages arrive at once, and the next two frames let Car_parked react
		// before its screens are read.
		Scenes.Park(car);
		Car_parked parked = car.GetComponent<Car_parked>();
		PlayerLoop.Run(2);
		Console.WriteLine("  win screen " + parked.winscreen.active + ", stored level " + PlayerData.getLevel());

		Step("tap Next");
		Scenes.Tap(parked.winscreen.GetComponent<WinScreen>().NextLevel);
		Scenes.RunUntil(() => Application.loadedLevel == 4);
		Console.WriteLine(Application.loadedLevel == 4 ? "reached scene 4" : "stuck in scene " + Application.loadedLevel);
		// The exit code is 0 only when the Next tap reached scene 4 within RunUntil's 500 frames.
		return Application.loadedLevel == 4 ? 0 : 1;
	}
}
