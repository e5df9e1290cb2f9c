using UnityEngine;
using Xunit;

public class MenuTests
{
	public MenuTests() {
		Play.Reset();
	}

	[Fact]
	public void Job01_SplashTapOnSplashTabLoadsThePreloaderWithNextScreen() {
		Play.Load(0);
		Scenes.Box("Logo", Play.Find<Camera>("UICamera"), new Vector2(100, 100));
		Scenes.Tap(new Vector2(100, 100));
		PlayerLoop.Run(30);
		Assert.Equal(0, Application.loadedLevel);
		Scenes.Tap(Scenes.SplashTab);
		PlayerLoop.Run(20);
		Assert.Equal(0, Application.loadedLevel);
		PlayerLoop.Run(5);
		Assert.Equal(23, Application.loadedLevel);
		Assert.Equal(1, Preloader.level_int);
	}
}
