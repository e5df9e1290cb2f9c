/*
 * Toggles between the scene camera and the driver's front and back cameras when the camera button
 * is clicked. Each state also switches which directional arrow is shown. The choice is mirrored in
 * the static driverBackCameraActive flag for other code to read. Awake always starts in the scene
 * view.
 */
using System;
using UnityEngine;

[Serializable]
public class Change_camera : MonoBehaviour
{
	public GameObject camera_driver;
	public GameObject camera_driver_back;
	public GameObject camera_scene;
	public GUITexture camera_gui;
	public GameObject GameDirectionalArrow;
	public GameObject DiverDirectionalArrow;
	[NonSerialized]
	public static bool driverBackCameraActive;
	public AudioClip audio_clip;
	
	/// <summary>
	/// Puts the shared flag in its scene-view state before any instance exists.
	/// </summary>
	static Change_camera() {
		Change_camera.driverBackCameraActive = false;
	}
	
	public virtual void Awake() {
		camera_scene.active = true;
		GameDirectionalArrow.active = true;
		DiverDirectionalArrow.active = false;
		camera_driver.active = false;
		camera_driver_back.active = false;
		Change_camera.driverBackCameraActive = false;
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// HitTest checks the click against the button's on-screen rectangle.
		if (Input.GetMouseButtonDown(0) && camera_gui.HitTest(Input.mousePosition)) {
			// The click sound plays only when LevelSelectionManager.sound is set.
			if (LevelSelectionManager.sound) {
				audio.PlayOneShot(audio_clip);
			}
			// The scene camera's active state decides which way the toggle goes, so the two
			// branches must keep all five objects and the flag consistent.
			if (camera_scene.active) {
				camera_driver.active = true;
				GameDirectionalArrow.active = false;
				DiverDirectionalArrow.active = true;
				camera_driver_back.active = true;
				camera_scene.active = false;
				Change_camera.driverBackCameraActive = true;
			} else {
				camera_scene.active = true;
				GameDirectionalArrow.active = true;
				DiverDirectionalArrow.active = false;
				camera_driver.active = false;
				camera_driver_back.active = false;
				Change_camera.driverBackCameraActive = false;
			}
		}
	}
	
	public virtual void Main() {
	}
	
}
