/*
 * Checks the world scripts one component at a time. Each test builds bare GameObjects, sets the
 * fields a scene would set, feeds input through Input.SetTouches or Input.SetMouse and runs loop
 * steps. It then compares transforms, textures or private state with worked values. The
 * constructor's Play.Reset makes statics such as TouchControl.controle_active start false in every
 * test.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using UnityEngine;
using Xunit;

public class WorldTests
{
	public WorldTests() {
		Play.Reset();
	}

	[Fact]
	public void ADragOrbitsTheCameraAroundItsTargetAndCameraOrbitYaws() {
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(1, 2, 3);
		Camera_rotation orbit = new GameObject("Camera").AddComponent<Camera_rotation>();
		orbit.target = target;
		// A drag of (10, -100) leaves a pitch of 80 and a yaw of 50. The camera ends 10 units from
		// the target and faces it, since the dot product of its forward axis and the target
		// direction is 1.
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10, -100) });
		PlayerLoop.Run();
		Assert.Equal(80, orbit.transform.eulerAngles.x, 0.01);
		Assert.Equal(50, orbit.transform.eulerAngles.y, 0.01);
		Vector3 toTarget = target.position - orbit.transform.position;
		Assert.Equal(10, toTarget.magnitude, 0.001);
		Assert.Equal(1, Vector3.Dot(toTarget.normalized, orbit.transform.TransformDirection(new Vector3(0, 0, 1))), 0.0001);

		// With controle_active set, the orbit camera keeps its yaw of 50, while CameraOrbit turns
		// by 20.
		TouchControl.controle_active = true;
		CameraOrbit yaw = new GameObject("Orbit").AddComponent<CameraOrbit>();
		Input.SetTouches(new Touch { position = new Vector2(400, 240), deltaPosition = new Vector2(10, 0), phase = TouchPhase.Moved });
		PlayerLoop.Run();
		Assert.Equal(50, orbit.transform.eulerAngles.y, 0.01);
		Assert.Equal(20, yaw.transform.eulerAngles.y, 0.01);
		// The same drag at x = 100 leaves CameraOrbit at 20, so only the touch at x = 400 turns
		// it.
		Input.SetTouches(new Touch { position = new Vector2(100, 240), deltaPosition = new Vector2(10, 0), phase = TouchPhase.Moved });
		PlayerLoop.Run();
		Assert.Equal(20, yaw.transform.eulerAngles.y, 0.01);
	}

	[Fact]
	public void TheDirectionalArrowPointsItsXAxisAtTheTarget() {
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(3, 0, 4);
		DirectionalArrow arrow = new GameObject("Arrow").AddComponent<DirectionalArrow>();
		arrow.targetGameObject = target;
		arrow.Arrow = new GameObject("Shown").transform;
		Arrow_parent parent = new GameObject("Parent").AddComponent<Arrow_parent>();
		parent.Player_plane = new GameObject("Plane").transform;
		parent.Player_plane.rotation = Quaternion.Euler(0, 30, 0);
		PlayerLoop.Run();
		// The target at (3, 0, 4) from the origin has the unit direction (0.6, 0, 0.8). The
		// arrow's x axis, not its z axis, points along it.
		Vector3 x = arrow.transform.TransformDirection(new Vector3(1, 0, 0));
		Assert.Equal(0.6, x.x, 0.001);
		Assert.Equal(0, x.y, 0.001);
		Assert.Equal(0.8, x.z, 0.001);
		Assert.Equal(arrow.transform.rotation, arrow.Arrow.rotation);
		Assert.Equal(parent.Player_plane.rotation, parent.transform.rotation);
	}

	[Fact]
	public void TheBarrierRestsSwingsDownRestsAndSwingsBack() {
		Barrier barrier = new GameObject("Barrier").AddComponent<Barrier>();
		// At 245 steps the barrier is still at rest. At 500 it has swung to 270 degrees, where it
		// stays at 700.
		PlayerLoop.Run(245);
		Assert.Equal(Quaternion.identity, barrier.transform.localRotation);
		PlayerLoop.Run(255);
		Assert.Equal(270, barrier.transform.localEulerAngles.x, 1.0);
		PlayerLoop.Run(200);
		Assert.Equal(270, barrier.transform.localEulerAngles.x, 1.0);
		PlayerLoop.Run(260);
		// (x + 180) % 360 is 180 when x is near 0 or near 360, so both 0.5 and 359.5 count as
		// swung back.
		Assert.Equal(180, (barrier.transform.localEulerAngles.x + 180) % 360, 1.0);
	}

	[Fact]
	public void BackgroundsAndInsetsFitTheScreen() {
		Screen.SetResolution(1024, 768, true);
		Camera view = new GameObject("View").AddComponent<Camera>();
		view.orthographicSize = 3;
		LevelBackground background = new GameObject("Background").AddComponent<LevelBackground>();
		background.thisCamera = view;
		background.transform.localScale = new Vector3(1, 1, 7);
		MeshScale mesh = new GameObject("Mesh").AddComponent<MeshScale>();
		mesh.myCamera = view;
		Fullscreen full = new GameObject("Full").AddComponent<Fullscreen>();
		full.backend_texture = full.gameObject.AddComponent<GUITexture>();
		PlayerLoop.Run();
		// An orthographic size of 3 gives a view 6 high and 6 * 1024 / 768 = 8 wide. The
		// background keeps its z of 7, while the mesh gets 0.01.
		Assert.Equal(new Vector3(8, 6, 7), background.transform.localScale);
		Assert.Equal(new Vector3(8, 6, 0.01f), mesh.transform.localScale);
		Assert.Equal(new Rect(0, 0, 1024, 768), full.backend_texture.pixelInset);
	}

	[Theory]
	[InlineData("Left", 80)]
	[InlineData("Right", -80)]
	[InlineData("Top", 80)]
	[InlineData("Bottom", -80)]
	public void GUIRelativeNegatesTheRightAndBottomOffsets(string anchor, float offset) {
		MUIxAnchor x;
		// Names not in MUIxAnchor are parsed as MUIyAnchor.
		float actual = Enum.TryParse(anchor, out x) ? GUIRelative.xPercentFrom(x, 800, 0.1f)
			: GUIRelative.yPercentFrom((MUIyAnchor)Enum.Parse(typeof(MUIyAnchor), anchor), 800, 0.1f);
		// 800 * 0.1 = 80, and the right and bottom anchors negate it to -80.
		Assert.Equal(offset, actual, 0.001);
	}

	[Theory]
	[InlineData(-380, -20)]
	[InlineData(400, 40)]
	[InlineData(790, 90)]
	public void ClampAngleWrapsOneTurnThenClamps(float angle, float clamped) {
		// -380 becomes -20 after adding 360, and 400 becomes 40. 790 becomes 430, which is then
		// clamped to 90.
		Assert.Equal(clamped, Camera_rotation.ClampAngle(angle, -90, 90), 0.001);
	}

	[Fact]
	public void WaterScrollsItsMainTexture() {
		WaterMove water = new GameObject("Water").AddComponent<WaterMove>();
		water.gameObject.AddComponent<Renderer>();
		water.MoveInY = 0.1f;
		PlayerLoop.Run(50);
		Vector2 offset = water.renderer.material.GetTextureOffset("_MainTex");
		// Fifty steps bring the y offset to 0.1, the MoveInY value, and the x offset to 0.05.
		Assert.Equal(0.05, offset.x, 0.0001);
		Assert.Equal(0.1, offset.y, 0.0001);
	}

	[Fact]
	public void AButtonShowsItsTapTextureWhileHeldAndATapOnHiShowsHello() {
		MouseDown button = Scenes.Button("Button", 0.5f, 0.5f).gameObject.AddComponent<MouseDown>();
		button.originalTexture = button.guiTexture.texture;
		button.tapTexture = new Texture();
		Test test = new GameObject("Test").AddComponent<Test>();
		test.hi = Scenes.Button("hi", 0.2f, 0.2f);
		test.hello = new Texture();
		Input.SetMouse(new Vector3(400, 240, 0), true);
		PlayerLoop.Run();
		// The tap texture shows only while the mouse is held at (400, 240) and returns on release.
		Assert.Same(button.tapTexture, button.guiTexture.texture);
		Input.SetMouse(new Vector3(400, 240, 0), false);
		PlayerLoop.Run();
		Assert.Same(button.originalTexture, button.guiTexture.texture);
		Scenes.Tap(test.hi);
		Assert.Same(test.hello, test.hi.texture);
	}

	[Fact]
	public void TheFrameLimiterSleepsLongerAfterFastFramesAndShorterAfterSlowOnes() {
		Threading limiter = new GameObject("Limiter").AddComponent<Threading>();
		FieldInfo wait = typeof(Threading).GetField("millisecondsToWait", BindingFlags.Instance | BindingFlags.NonPublic);
		PlayerLoop.Run(10, 0.001f);
		// At 0.001 s per step the private wait grows to 10 ms, so the next step takes at least 11
		// ms.
		Assert.Equal(10, wait.GetValue(limiter));
		Stopwatch clock = Stopwatch.StartNew();
		PlayerLoop.Run(1, 0.001f);
		Assert.InRange(clock.ElapsedMilliseconds, 11, 1000);
		PlayerLoop.Run(20, 0.1f);
		// At 0.1 s per step the wait falls to 0, so one step takes under 15 ms.
		Assert.Equal(0, wait.GetValue(limiter));
		clock.Restart();
		PlayerLoop.Run(1, 0.1f);
		Assert.InRange(clock.ElapsedMilliseconds, 0, 15);
	}

	[Fact]
	public void TheTrucksRearPartFindsThePlayerCarAndItsRearBody() {
		GameObject car = new GameObject("Player_car");
		TruckBackPart back = new GameObject("Back").AddComponent<TruckBackPart>();
		GameObject rear = new GameObject("RearBody");
		rear.transform.parent = back.transform;
		PlayerLoop.Run();
		// The script finds the car by the name Player_car, and the rear body as its own child
		// named RearBody.
		Assert.Same(car.transform, back.playerCar);
		Assert.Same(rear.transform, back.rearBody);
	}
}
