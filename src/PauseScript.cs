/*
 * Applies the shared pause flag each frame. Pausing sets timeScale to 0 and hides the mirror frame
 * and, if Change_camera.driverBackCameraActive is set, the back camera. Unpausing restores
 * timeScale 1 and shows both again only when that flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseScript : MonoBehaviour
{
	[NonSerialized]
	public static bool isPaused  = false;
	public GameObject pausescreen ;
	public GameObject control ;
	public GameObject timer ;
	public GameObject mirrorframe ;
	public GameObject driverbackcamera ;

	public virtual void Start () 
	{
		PauseScript.isPaused = false ;
	}
	
	public virtual void Update () 
	{
		// While a restart or menu load is pending, neither branch runs, so timeScale stays at the
		// 1 that PauseMenuScreen set.
		if(PauseScript.isPaused && !PauseMenuScreen.restartClicked)
		{
			Time.timeScale = 0 ;
			this.mirrorframe.active = false ;
			if (Change_camera.driverBackCameraActive)
				this.driverbackcamera.active = false;
		}
		else if(!PauseScript.isPaused)
		{
			Time.timeScale = 1 ;
			if (Change_camera.driverBackCameraActive)
				this.mirrorframe.active = true ;
			if (Change_camera.driverBackCameraActive)
				this.driverbackcamera.active = true ;
		}
	}

}
