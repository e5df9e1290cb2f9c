/*
 * Drives the menu scripts with taps and loop steps, then checks what they leave in scenes,
 * textures and statics. It covers the splash-to-preloader handoff, the preloader's frame cycle,
 * the menu and level-selection buttons, the sliding pages and the PlayerData mappings. Each test
 * starts from Play.Reset, which clears PlayerPrefs and the scripts' shared statics. Most tests
 * load a scene by build index with Play.Load and fetch scripts by object name with Play.Find.
 * Others build a component by hand and fill its fields, by reflection where the field names carry
 * a number.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test. Without it,
	/// saved values and the statics set in Play.Reset would carry over from the test before.
	/// </summary>
	public MenuTests() {
		Play.Reset();
	}

	[Fact]
	public void SplashTapOnSplashTabLoadsThePreloaderWithNextScreen() {
		Play.Load(0);
		Scenes.Box("Logo", Play.Find<Camera>("UICamera"), new Vector2(100, 100));
		// A tap on the logo alone leaves scene 0 loaded after 30 steps, so only the splash tab
		// starts the handoff.
		Scenes.Tap(new Vector2(100, 100));
		PlayerLoop.Run(30);
		Assert.Equal(0, Application.loadedLevel);
		Scenes.Tap(Scenes.SplashTab);
		// After the tab tap the scene is still 0 at 20 steps but is the preloader at 25. The delay
		// falls between those counts, so changing it means changing both.
		PlayerLoop.Run(20);
		Assert.Equal(0, Application.loadedLevel);
		PlayerLoop.Run(5);
		Assert.Equal(Preloader.preloader_int, Application.loadedLevel);
		// level_int is the scene the preloader loads next. Here it is 1, the scene whose Selection
		// and Showroom objects the later tests use.
		Assert.Equal(1, Preloader.level_int);
	}

	[Fact]
	public void PreloaderShowsItsFramesInTurnAndLoadsAfterTheThirdPass() {
		// The preloader ends by loading level_int, so it is set before the load to make the final
		// check meaningful.
		Preloader.level_int = 1;
		Play.Load(Preloader.preloader_int);
		Preloader preloader = Play.Find<Preloader>("Preloader");
		// The shown texture moves one index per step: 0 after the load, then 1, then 2.
		Assert.Same(preloader.texture[0], preloader.loading_gui_texture.texture);
		PlayerLoop.Run();
		Assert.Same(preloader.texture[1], preloader.loading_gui_texture.texture);
		PlayerLoop.Run();
		Assert.Same(preloader.texture[2], preloader.loading_gui_texture.texture);
		// Five more steps keep the preloader scene, and one more loads level 1. The whole cycle
		// therefore takes eight steps after the load.
		PlayerLoop.Run(5);
		Assert.Equal(Preloader.preloader_int, Application.loadedLevel);
		PlayerLoop.Run();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData("accept", 2)]
	[InlineData("back", 0)]
	public void MenuButtonsAddThePreloaderWithTheirLevel(string button, int level) {
		Play.Load(1);
		UISelection selection = Play.Find<UISelection>("Selection");
		// The InlineData string is the UISelection field name, read by reflection, so renaming the
		// field breaks the test data too.
		GUITexture tapped = (GUITexture)typeof(UISelection).GetField(button).GetValue(selection);
		// Two taps in a row show that a second tap cannot add the preloader twice, while both taps
		// still play the click.
		Scenes.Tap(tapped);
		Scenes.Tap(tapped);
		PlayerLoop.Run(25);
		Assert.Equal(level, Preloader.level_int);
		// Two quick taps add the preloader scene once: with its object renamed, none is left.
		GameObject.Find("Preloader").name = "Added";
		Assert.Null(GameObject.Find("Preloader"));
		// Selection is still there, so the preloader scene was added to the menu rather than
		// replacing it.
		Assert.NotNull(GameObject.Find("Selection"));
		Assert.Equal(new[] { selection.audio_clip, selection.audio_clip }, selection.audio.playedOneShots);
	}

	[Fact]
	public void ShowroomArrowsPageTheFourTrucks() {
		Play.Load(1);
		Slider slider = Play.Find<Slider>("Showroom");
		Assert.False(slider.backward_gui_texture.active);
		Scenes.Tap(slider.forward_gui_texture);
		Scenes.Tap(slider.forward_gui_texture);
		// A fresh texture before the last tap shows that reaching the end puts back
		// rightButtonOriginalTex.
		slider.forward_gui_texture.texture = new Texture();
		Scenes.Tap(slider.forward_gui_texture);
		// Three forward taps from truck 1 reach truck 4, the last. That hides the forward arrow
		// and shows the back arrow.
		Assert.Equal(4, PlayerData.getTruckID());
		Assert.Equal(4, Slider.car_apply_texture);
		Assert.False(slider.forward_gui_texture.active);
		Assert.Same(slider.rightButtonOriginalTex, slider.forward_gui_texture.texture);
		Assert.True(slider.backward_gui_texture.active);
		float x = slider.transform.position.x;
		PlayerLoop.Run(10);
		// After ten steps the showroom has moved right by at least 0.01 but no further than x =
		// 30.
		Assert.InRange(slider.transform.position.x, x + 0.01f, 30);
		Scenes.Tap(slider.backward_gui_texture);
		Assert.Equal(3, PlayerData.getTruckID());

		float yaw = slider.Truck_2.eulerAngles.y;
		PlayerLoop.Run(50);
		// Over 50 steps Truck_2 turns 30 degrees about y, which is 0.6 degrees per step.
		Assert.Equal(yaw + 30, slider.Truck_2.eulerAngles.y, 0.01);
	}

	[Fact]
	public void ABoatThumbnailTapSelectsThatBoat() {
		boatSelection boats = new GameObject("Boats").AddComponent<boatSelection>();
		boats.main_boat = Scenes.Button("Main", 0.5f, 0.7f);
		for (int n = 1; n <= 4; n++) {
			// Thumbnails sit on one row at x = 0.2n, so they fall at 0.2, 0.4, 0.6 and 0.8.
			typeof(boatSelection).GetField("boat" + n).SetValue(boats, Scenes.Button("Boat" + n, 0.2f * n, 0.2f));
			typeof(boatSelection).GetField("selected_boat" + n).SetValue(boats, new Texture());
			typeof(boatSelection).GetField("unselected_boat" + n).SetValue(boats, new Texture());
		}
		// One step before any tap lets the script select boat 1 by default.
		PlayerLoop.Run();
		Assert.Same(boats.selected_boat1, boats.main_boat.texture);
		// Tapping boat 3 puts its selected texture on both the main button and its thumbnail. It
		// resets the other three to unselected and stores 3 in the static texture_no.
		Scenes.Tap(boats.boat3);
		Assert.Same(boats.selected_boat3, boats.main_boat.texture);
		Assert.Same(boats.selected_boat3, boats.boat3.texture);
		Assert.Same(boats.unselected_boat1, boats.boat1.texture);
		Assert.Same(boats.unselected_boat2, boats.boat2.texture);
		Assert.Same(boats.unselected_boat4, boats.boat4.texture);
		Assert.Equal(3, boatSelection.texture_no);
	}

	[Fact]
	public void LevelSelectionSeedsLevelOneAndLoadsTheClickedLevel() {
		LevelSelection levels = Play.GuiLevels();
		PlayerLoop.Run();
		// With nothing saved, one step seeds level 3, the value Level_1 maps to (Level_n is n +
		// 2).
		Assert.Equal(3, PlayerData.getLevel());
		Scenes.Tap(levels.Level2);
		// While only level 3 is stored, a tap on Level2 does not give it its glow texture.
		Assert.NotSame(levels._level2_glow, levels.Level2.texture);
		Scenes.Tap(levels.Sound_Bttn);
		Assert.False(LevelSelection.sound);
		Assert.Same(levels.Sound_off, levels.Sound_Bttn.texture);
		// Level1 is open, so its tap keeps _level1. Twenty-six steps later the preloader scene is
		// loaded with level_int 3, Level_1's value.
		Scenes.Tap(levels.Level1);
		Assert.Same(levels._level1, levels.Level1.texture);
		PlayerLoop.Run(26);
		Assert.Equal(Preloader.preloader_int, Application.loadedLevel);
		Assert.Equal(3, Preloader.level_int);
	}

	[Fact]
	public void ALevelBoxGlowsBlinksPlayAndPlayAddsThePreloader() {
		// Box 2 maps to 4, so storing 4 before the load makes box 2 selectable.
		PlayerData.SetLevel(4);
		Play.Load(2);
		LevelSelectionManager manager = Play.Find<LevelSelectionManager>("LevelSelection");
		Scenes.Tap(Scenes.LevelButton(1));
		Assert.Same(manager._level1_glow, manager.Level1.renderer.material.mainTexture);
		// After 24 steps the choice is handed to level_int and the play button shows its glow.
		PlayerLoop.Run(24);
		Assert.Equal(3, Preloader.level_int);
		Assert.Same(manager._playButtonGlowTexture, manager.nextButton.texture);
		// Choosing box 2 returns box 1 to its plain texture, so only one box glows at a time.
		Scenes.Tap(Scenes.LevelButton(2));
		Assert.Same(manager._level1, manager.Level1.renderer.material.mainTexture);
		Assert.Same(manager._level2_glow, manager.Level2.renderer.material.mainTexture);
		PlayerLoop.Run(25);
		Assert.Equal(4, Preloader.level_int);
		// At 49 steps play shows its plain texture again, so the glow alternates rather than
		// staying on.
		Assert.Same(manager._playButtonTexture, manager.nextButton.texture);
		Scenes.Tap(manager.nextButton);
		Scenes.Tap(manager.nextButton);
		PlayerLoop.Run(25);
		// Two quick taps add the preloader scene once: with its object renamed, none is left.
		GameObject.Find("Preloader").name = "Added";
		Assert.Null(GameObject.Find("Preloader"));
		Assert.NotNull(GameObject.Find("LevelSelection"));
	}

	[Fact]
	public void LevelPagesSlideToTheirEnds() {
		LevelSelectionslider strip = new GameObject("Strip").AddComponent<LevelSelectionslider>();
		strip.Right_gui = Scenes.Button("Right", 0.9f, 0.5f);
		strip.Left_gui = Scenes.Button("Left", 0.1f, 0.5f);
		strip.Right_bright = new Texture();
		strip.Right_dull = new Texture();
		strip.level_screen = new GameObject("Screens").transform;
		strip.speed = 5;
		for (int i = 0; i < 3; i++)
			Scenes.Tap(strip.Right_gui);
		Assert.Equal(4, PlayerData.getLevelScreen());
		Assert.Same(strip.Right_dull, strip.Right_gui.texture);
		float x = strip.level_screen.position.x;
		PlayerLoop.Run(10);
		// The pages slide left: after ten steps x is at least 0.01 lower, but not below -3.
		Assert.InRange(strip.level_screen.position.x, -3, x - 0.01f);
		Scenes.Tap(strip.Left_gui);
		Assert.Equal(3, PlayerData.getLevelScreen());
		Assert.Same(strip.Right_bright, strip.Right_gui.texture);

		// Scene 2's LevelSlider has two pages, so one forward tap reaches TWO and hides the
		// forward arrow.
		Play.Load(2);
		LevelSlider pages = Play.Find<LevelSlider>("Level_slider");
		Scenes.Tap(pages.forward_gui_texture);
		Assert.Equal(LEVEL_SLIDER_MODE.TWO, pages.mode);
		Assert.False(pages.forward_gui_texture.active);
		Assert.True(pages.backward_gui_texture.active);
		PlayerLoop.Run(10);
		Assert.InRange(pages.transform.position.x, -10, -0.01f);
	}

	[Fact]
	public void PlayerDataMapsLevelsTrucksAndScreens() {
		// Level IDs 3 to 22 round-trip through the LEVEL enum. The out-of-range 23 maps to ONE.
		for (int id = 3; id <= 22; id++)
			Assert.Equal(id, PlayerData.getCurrentLevel(PlayerData.getLevelMode(id)));
		Assert.Equal(LEVEL.ONE, PlayerData.getLevelMode(23));
		Assert.Equal(LEVEL.TWENTY, PlayerData.getCurrentNextLevel(LEVEL.NINETEEN));
		// The level after TWENTY wraps to ONE.
		Assert.Equal(LEVEL.ONE, PlayerData.getCurrentNextLevel(LEVEL.TWENTY));
		Assert.Equal(SLIDER_MODE.THREE, PlayerData.GetModeID(3));
		Assert.Equal(SLIDER_MODE.ONE, PlayerData.GetModeID(0));
		PlayerData.SetModeID(SLIDER_MODE.FOUR);
		// The out-of-range mode 7 leaves the truck ID at 4, the value from the call before.
		PlayerData.SetModeID((SLIDER_MODE)7);
		Assert.Equal(4, PlayerData.getTruckID());
		PlayerData.SetLevelScreenID(screen_mode.screen3);
		Assert.Equal(3, PlayerData.getLevelScreen());
	}

	[Fact]
	public void SliderStepsStopAtTheirEnds() {
		Slider slider = new GameObject("Trucks").AddComponent<Slider>();
		// At each end of its range a step function returns its input unchanged, without wrapping.
		Assert.Equal(SLIDER_MODE.FOUR, slider.PositiveswitchMovement(SLIDER_MODE.FOUR));
		Assert.Equal(SLIDER_MODE.ONE, slider.NegativeswitchMovement(SLIDER_MODE.ONE));
		Assert.Equal(0, slider.getTexture((SLIDER_MODE)4));
		LevelSlider pages = new GameObject("Pages").AddComponent<LevelSlider>();
		Assert.Equal(LEVEL_SLIDER_MODE.TWO, pages.PositiveswitchMovement(LEVEL_SLIDER_MODE.TWO));
		Assert.Equal(LEVEL_SLIDER_MODE.ONE, pages.NegativeswitchMovement(LEVEL_SLIDER_MODE.ONE));
		LevelSelectionslider strip = new GameObject("Strip").AddComponent<LevelSelectionslider>();
		Assert.Equal(screen_mode.screen4, strip.RightMovement(screen_mode.screen4));
		Assert.Equal(screen_mode.screen1, strip.LeftMovement(screen_mode.screen1));
	}

	[Fact]
	public void StoredSevenOpensLevelsTwoToFiveAndPlayWaitsForALevel() {
		// Stored 7 opens boxes up to 5, since Level_5 maps to 7 (n + 2) and Level_6 maps to 8.
		PlayerData.SetLevel(7);
		LevelSelection levels = Play.GuiLevels();
		PlayerLoop.Run();
		Assert.Same(levels._level5, levels.Level5.texture);
		Assert.NotSame(levels._level6, levels.Level6.texture);
		// Back sends level_int to Back_Screen, which GuiLevels sets to 1.
		Scenes.Tap(levels.Back_Bttn);
		PlayerLoop.Run(26);
		Assert.Equal(1, Preloader.level_int);

		Play.Load(2);
		LevelSelectionManager manager = Play.Find<LevelSelectionManager>("LevelSelection");
		Assert.Same(manager._level5, manager.Level5.renderer.material.mainTexture);
		Assert.NotSame(manager._level6, manager.Level6.renderer.material.mainTexture);
		// With no box chosen, play adds no preloader even after 30 steps.
		Scenes.Tap(manager.nextButton);
		PlayerLoop.Run(30);
		Assert.Null(GameObject.Find("Preloader"));
		// The menu button adds the preloader for level 1 without a box being chosen.
		Scenes.Tap(manager.menuButton);
		PlayerLoop.Run(25);
		Assert.Equal(1, Preloader.level_int);
		Assert.NotNull(GameObject.Find("Preloader"));
	}
}
