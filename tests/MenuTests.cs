using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	[Fact]
	public void Job01_TapOnSplashTabLoadsThePreloaderWithNextScreen()
	{
		PlayerLoop.Reset();
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		new GameObject("UICamera").AddComponent<Camera>();
		GameObject tab = new GameObject("SplashTab");
		tab.AddComponent<Collider>();
		tab.transform.position = new Vector3(0, 0, 10);
		tab.transform.localScale = new Vector3(20, 12, 1);
		new GameObject("Splash").AddComponent<SPlashScreen>().Next_Screen = 1;
		Input.SetMouse(new Vector3(400, 240, 0), true);
		PlayerLoop.Run();
		Input.SetMouse(new Vector3(400, 240, 0), false);
		PlayerLoop.Run(24);
		Assert.Equal(0, Application.loadedLevel);
		PlayerLoop.Run();
		Assert.Equal(23, Application.loadedLevel);
		Assert.Equal(1, Preloader.level_int);
	}
}
