/*
 * Turns taps and touches into the car's drive state, which other scripts read through static
 * fields. Start finds Player_car, then places and sizes the joystick area for the screen
 * resolution. Each Update first handles the level-selection and pause buttons. For every touch it
 * then reads the throttle flags from RayCastController: forward makes moveCar 1, reverse makes it
 * -1, and stop sets handbrake. It also sets controle_active while a touch is over the joystick,
 * camera or level-selection area, or while wheel control is active.
 */
using UnityEngine;
using System.Collections;

public class TouchControl : MonoBehaviour {
	public GUITexture Acc;
	public GUITexture brake;
	public GUITexture gear;
	public GUITexture camera_change;
	public GUITexture levelselection;
	public GUITexture pauseButton;
	public Texture forward;
	public Texture reverse;
	public GUITexture joystick_area;
	/// <summary>
	/// moveCar is 1 for forward, -1 for reverse and 0 for stopped.
	/// </summary>
	public static int moveCar;
	public static bool handbrake;
	public static bool controle_active;
	public Car_Controller carControllerScript;
	public Transform carControllerTransform;
	public Transform joystick_area_tran;
	public AudioClip audio_clip;
	/// <summary>
	/// Written by RayCastController each frame; reset here at start.
	/// </summary>
	public static bool wheelControlActive;
	private bool stopRunning;

	public  void  Awake ()
	{
		Input.multiTouchEnabled = true;
	}
	
	public  void  Start (){
		carControllerTransform = GameObject.Find("Player_car").transform;
		carControllerScript =  (Car_Controller)carControllerTransform.GetComponent(typeof(Car_Controller));
		controle_active = false;
		moveCar = 0;
		wheelControlActive = false;
		stopRunning = false;
		Vector3 pos;
		Rect inset;
				
		// The resolution blocks run in order and can overlap, so the last match wins. For example,
		// 800x700 matches the first two blocks and ends with the second. Screens larger than
		// 1280x800 match none and keep the inspector placement.
		if (Screen.width > 480 || Screen.height > 320) {
			if (Screen.width < 855 || Screen.height < 481){
				pos = joystick_area_tran.transform.position;
				// Position is a fraction of the screen, while the inset width and height are in
				// pixels.
				pos.x = 0.09f;
				pos.y = 0.09f;
				joystick_area_tran.transform.position = pos;
				inset = joystick_area.pixelInset;
				inset.width = 310;
				inset.height = 310;
				joystick_area.pixelInset = inset;
			} 
		}	
		if (Screen.width > 854 || Screen.height > 480) {
			if (Screen.width < 1025 || Screen.height < 601) {
				pos = joystick_area_tran.transform.position;
				pos.x = 0.075f;
				pos.y = 0.075f;
				joystick_area_tran.transform.position = pos;
				inset = joystick_area.pixelInset;
				inset.width = 310;
				inset.height = 310;
				joystick_area.pixelInset = inset;
			}
		}
		if (Screen.width > 1024 || Screen.height > 600) {
			if (Screen.width < 1281 || Screen.height < 801) {
				pos = joystick_area_tran.transform.position;
				pos.x = 0.06f;
				pos.y = 0.065f;
				joystick_area_tran.transform.position = pos;
				inset = joystick_area.pixelInset;
				inset.width = 310;
				inset.height = 310;
				joystick_area.pixelInset = inset;
			}
		}
		//Low resolution devices.....................!
		if (Screen.width < 481 || Screen.height < 321) { 
			pos = joystick_area_tran.transform.position;
			pos.x = 0.15f;
			pos.y = 0.11f;
			joystick_area_tran.transform.position = pos;
			inset = joystick_area.pixelInset;
			inset.width = 180;
			inset.height = 180;
			joystick_area.pixelInset = inset;
		}		
	}

		public  void  Update (){
		//calling level scene.............!
		if(Input.GetMouseButtonDown(0)){
			
			// The half-second delay before loading leaves time for the click sound.
			if(levelselection.HitTest(Input.mousePosition))
			{
				if(LevelSelectionManager.sound)
				audio.PlayOneShot(audio_clip);
				StartCoroutine(LoadGamePlay(0.5f));
			}
			if(pauseButton.HitTest(Input.mousePosition))
			{
				if(LevelSelectionManager.sound)
				audio.PlayOneShot(audio_clip);
				// Pausing only sets the shared flag, which Timer reads to stop counting.
				PauseScript.isPaused=true;
			}
		}
		// When the car is idle and no finger is on a control, every throttle flag is cleared,
		// including stop.
		if(moveCar==0 && wheelControlActive==false)
		{
			RayCastController.FWD_Slow_button = false;
			RayCastController.FWD_Half_button = false;
			RayCastController.FWD_Full_button = false;
			RayCastController.REV_Slow_button = false;
			RayCastController.REV_Half_button = false;
			RayCastController.REV_Full_button = false;
			RayCastController.stop_button = false;
		}
		for (var i = 0; i < Input.touchCount; ++i) {
			Touch touch = Input.GetTouch(i);
			
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
			{			
				if(RayCastController.FWD_Slow_button == true || RayCastController.FWD_Half_button == true || RayCastController.FWD_Full_button == true)
				{
					// StopCoroutine by name stops only coroutines started by name, which is why
					// StopMovement is started with a string below.
					if(stopRunning)
					{
						StopCoroutine("StopMovement");
						stopRunning = false;
					}	
				
					//movement of car.
					moveCar=1;	
				}
				
				if(RayCastController.REV_Slow_button == true || RayCastController.REV_Half_button == true || RayCastController.REV_Full_button == true)
				{
					if(stopRunning)
					{
						StopCoroutine("StopMovement");
						stopRunning = false;
					}
					moveCar=-1;					//movement of car in reverse.
				}
				// While stop is chosen, handbrake is set and moveCar keeps whatever value it has.
				if(RayCastController.stop_button == true)
				{
					handbrake = true;
				}
				else
					if(wheelControlActive == false)
					{
					// Without stop and off the wheel controls, moveCar falls back to 0 and
					// overrides any value set above in this frame.
					moveCar=0;		//stop the car
					handbrake = false;
				}
				
			}			
			else{
				
				// Any touch in the Ended or Canceled phase stops the car and releases the
				// handbrake.
				moveCar=0;		//stop the car
				handbrake = false;
			}	
			
			// Lifting a finger while wheel control is active stops the car and starts the
			// three-second StopMovement timer.
			if (touch.phase == TouchPhase.Ended && wheelControlActive == true)
			{
				moveCar=0;		//stop the car
				handbrake = false;
				if(Car_Controller.currentspeed < 0 && Car_Controller.currentspeed > 0){
				//do nothing.
				}else{
				StartCoroutine("StopMovement", 3.0f);
				}
			}
			
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
			{
				// Any held touch over these areas, or active wheel control, raises
				// controle_active.
				if(joystick_area.GetScreenRect().Contains(touch.position) || camera_change.GetScreenRect().Contains(touch.position) || levelselection.GetScreenRect().Contains(touch.position) || wheelControlActive == true)
				{
					controle_active = true; 
				}
					
				// A new touch outside every control area, with wheel control off, clears
				// controle_active again.
				if (touch.phase == TouchPhase.Began)
				{
						if(!joystick_area.GetScreenRect().Contains(touch.position))
							if(!camera_change.GetScreenRect().Contains(touch.position))
								if(!levelselection.GetScreenRect().Contains(touch.position))
									if(wheelControlActive == false)
									{
						 				controle_active = false; 
									}
									
				}
			}
				
		}
		
	}
	
	/// <summary>
	/// Loads build index 2 after the delay, whichever level is running.
	/// </summary>
	public IEnumerator  LoadGamePlay ( float time  ){
		yield return new WaitForSeconds(time);
		Application.LoadLevel(2);
	}
	
	/// <summary>
	/// Only keeps stopRunning true for the wait, so a new forward or reverse press knows a timer is
	/// running and can cancel it.
	/// </summary>
	public IEnumerator StopMovement(float time)
	{
		stopRunning = true;
		yield return new WaitForSeconds(time);
		stopRunning = false;
	}
	
	/// <summary>
	/// Clears controle_active after the given delay.
	/// </summary>
	public IEnumerator StopControls(float time)
	{
		yield return new WaitForSeconds(time);
		controle_active = false;
	}

	public  void  Main (){}

}
