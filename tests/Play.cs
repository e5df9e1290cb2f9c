using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new game: an empty scene, no saved values, the example's scenes registered
/// and the scripts' statics as the menus leave them, sound on.
/// </summary>
static class Play
{
	public static void Reset() {
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		Scenes.Register();
		LevelSelection.sound = true;
		Slider.car_apply_texture = 0;
		PauseScript.isPaused = false;
		PauseMenuScreen.restartClicked = false;
		TouchControl.moveCar = 0;
		TouchControl.handbrake = false;
		TouchControl.controle_active = false;
	}

	/// <summary>
	/// Loads a scene and runs its first frame.
	/// </summary>
	public static void Load(int level) {
		Application.LoadLevel(level);
		PlayerLoop.Run(2);
	}

	public static T Find<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static Car_parked Car() {
		return Find<Car_parked>("Player_car");
	}

	/// <summary>
	/// What the physics sends when the truck hits a wall tagged "Collision".
	/// </summary>
	public static void Crash(Car_parked parked) {
		parked.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Wall") { tag = "Collision" }));
	}

	/// <summary>
	/// LevelSelection's screen of GUI buttons, set by name as a scene file would: five a row, four
	/// rows, Back and Sound below; Level_n is n + 2 and Back_Screen 1.
	/// </summary>
	public static LevelSelection GuiLevels() {
		LevelSelection levels = new GameObject("Levels").AddComponent<LevelSelection>();
		levels.gameObject.AddComponent<AudioSource>();
		for (int n = 1; n <= 20; n++) {
			typeof(LevelSelection).GetField("Level" + n).SetValue(levels, Scenes.Button("Level" + n, 0.1f + (n - 1) % 5 * 0.2f, 0.8f - (n - 1) / 5 * 0.18f));
			typeof(LevelSelection).GetField("_level" + n).SetValue(levels, new Texture());
			typeof(LevelSelection).GetField("Level_" + n).SetValue(levels, n + 2);
			if (n > 1)
				typeof(LevelSelection).GetField("_level" + n + "_glow").SetValue(levels, new Texture());
		}
		levels.Back_Bttn = Scenes.Button("Back", 0.1f, 0.06f);
		levels.Sound_Bttn = Scenes.Button("Sound", 0.9f, 0.06f);
		levels.Sound_on = new Texture();
		levels.Sound_off = new Texture();
		levels.Back_Screen = 1;
		return levels;
	}
}
