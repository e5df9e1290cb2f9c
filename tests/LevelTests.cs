using UnityEngine;
using Xunit;

public class LevelTests
{
	public LevelTests() {
		Play.Reset();
	}

	[Fact]
	public void Job23_OneSoundSettingGovernsEveryClickAndCrash() {
		LevelSelection.sound = false;
		Play.Load(2);
		Play.Load(3);
		Scenes.Park(Play.Car().gameObject);
		PlayerLoop.Run(2);
		WinScreen win = Play.Car().winscreen.GetComponent<WinScreen>();
		Scenes.Tap(win.Playagain);
		Assert.Equal(new[] { win.audio_clip }, win.audio.playedOneShots);

		PlayerLoop.Run(30);
		LevelSelection levels = new GameObject("Levels").AddComponent<LevelSelection>();
		for (int n = 1; n <= 20; n++)
			typeof(LevelSelection).GetField("Level" + n).SetValue(levels, Scenes.Button("Level" + n, 0.1f, 0.9f));
		levels.Back_Bttn = Scenes.Button("Back", 0.3f, 0.9f);
		levels.Sound_Bttn = Scenes.Button("Sound", 0.5f, 0.9f);
		PlayerLoop.Run();
		Scenes.Tap(levels.Sound_Bttn);
		Car_parked parked = Play.Car();
		parked.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Wall") { tag = "Collision" }));
		PlayerLoop.Run();
		Assert.True(parked.losescreen.active);
		Assert.Empty(parked.audio_source1.playedOneShots);
	}
}
