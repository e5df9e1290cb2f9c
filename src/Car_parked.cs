/*
 * Runs a parking round. Four corner triggers set the static flags, and Update settles one state
 * each frame in a fixed order: all four flags win, a hit on a "Collision"-tagged object loses,
 * Timer.timeup shows time up, PauseScript.isPaused shows pause, otherwise play goes on. While any
 * end screen shows, Update disables Car_Controller, makes the car kinematic, stops the looping
 * audio and hides the mirror objects. The engine loop volume follows TouchControl.moveCar.
 */
using System;
using UnityEngine;

[Serializable]
public class Car_parked : MonoBehaviour
{
	/// <summary>
	/// These four flags are set by the Top_left, Bottom_left, Top_right and Bottom_right triggers.
	/// They are static, so they keep their values across scene loads until Awake clears them.
	/// </summary>
	[NonSerialized]
	public static bool _lefttop  = false;
	[NonSerialized]
	public static bool _leftbottom  = false;
	[NonSerialized]
	public static bool _righttop  = false;
	[NonSerialized]
	public static bool _rightbottom  = false;
	public bool _collision  = false;
	public GameObject wheel_controller ;
	public GameObject wheel_control_arrow ;
	public GameObject winscreen ;
	public GameObject losescreen ;
	public GameObject timeupscreen ;
	/// <summary>
	/// Set by Update on each frame: false while an end screen is showing, true otherwise.
	/// </summary>
	[NonSerialized]
	public static bool cameracontrol  = true;
	public GameObject congscreen ;
	public GameObject pausescreen ;
	public GameObject control ;
	/// <summary>
	/// Scene index of the last level; winning there shows congscreen instead of winscreen.
	/// </summary>
	public int last_level  = 22;
	public GameObject timer ;
	public GameObject parkingTarger ;
	public AudioSource audio_source ;
	public AudioSource audio_source1 ;
	public AudioSource audio_source2 ;
	public AudioSource audio_source3 ;
	public AudioClip car_start ;
	public AudioClip car_crash_clip ;
	public AudioClip BG_clip ;
	public AudioClip Acc ;
	public GUITexture _Acc ;
	public GameObject mirrorFrame;
	public GameObject driverBackCamera;
	public bool test;

	public virtual void Awake ()
	{
		Input.multiTouchEnabled = true;
		// Cleared here so a win from an earlier scene cannot carry over before this scene's
		// triggers fire.
		Car_parked._lefttop = false;
		Car_parked._leftbottom = false;
		Car_parked._righttop = false;
		Car_parked._rightbottom = false;
	}
	
	public virtual void Start () 
	{
		// Four sources go on the main camera: a one-shot for engine start, a one-shot for crashes,
		// a looping background track, and a looping engine sound that starts silent for Update to
		// fade.
		this.audio_source = Camera.mainCamera.gameObject.AddComponent<AudioSource>();
		this.audio_source.clip = this.car_start;
		this.audio_source.playOnAwake = false;
		this.audio_source.volume = 0.7f;
		this.audio_source1 = Camera.mainCamera.gameObject.AddComponent<AudioSource>();
		this.audio_source1.clip = this.car_crash_clip;
		this.audio_source1.playOnAwake = false;
		this.audio_source2 = Camera.mainCamera.gameObject.AddComponent<AudioSource>();
		this.audio_source2.clip = this.BG_clip;
		this.audio_source2.playOnAwake = false;
		this.audio_source2.loop = true;
		this.audio_source2.volume = 0.8f;
		this.audio_source3 = Camera.mainCamera.gameObject.AddComponent<AudioSource>();
		this.audio_source3.clip = this.Acc;
		this.audio_source3.playOnAwake = false;
		this.audio_source3.loop = true;
		this.audio_source3.volume = 0;
		this.wheel_controller.active = true ;
		this.wheel_control_arrow.active = true ;
		this.control.active = true ;
		this.timer.active = true ;
		this.losescreen.active = false ;
		this.winscreen.active = false ;
		this.timeupscreen.active = false ;
		this.congscreen.active = false ;
		this.pausescreen.active = false ;
		// The sources start only with sound on; with it off, the later Stop calls find nothing
		// playing.
		if(LevelSelectionManager.sound == true)
		{
			this.audio_source.PlayOneShot(this.car_start);
			this.audio_source2.Play();
			this.audio_source3.Play();
		}
		
		// Both are found by name here because MakeGameObjects needs them.
		this.mirrorFrame = GameObject.Find("Mirror_Frame");
        this.driverBackCamera = this.transform.FindChild("Driver_Back_Camera").gameObject;
	}
	
	public virtual void Update () 
	{
		// The engine loop rises 0.05 per frame while moving and is capped at 0.5, so from 0 it
		// takes 10 frames to reach 0.5; when moveCar is 0 it falls back to 0 the same way.
		if((TouchControl.moveCar == -1 || TouchControl.moveCar == 1))
		{
			this.audio_source3.volume = this.audio_source3.volume + 0.05f;
			if(this.audio_source3.volume >= 0.5f)
			{
				this.audio_source3.volume = 0.5f;
			}
			
		}
		
		if(TouchControl.moveCar == 0)
		{
			this.audio_source3.volume = this.audio_source3.volume - 0.05f;
			if(!(this.audio_source3.volume >= 0)) this.audio_source3.volume = 0;
		}
		
		// The win check comes first, so parking counts even if a collision or timeout is flagged
		// in the same frame.
		if(Car_parked._leftbottom && Car_parked._lefttop && Car_parked._righttop && Car_parked._rightbottom)
		{
			this.control.active = false ;
			this.losescreen.active = false ;
			this.timeupscreen.active = false ;
			this.pausescreen.active = false ;
			if(this.last_level == Application.loadedLevel)
			{
				this.congscreen.active = true ; 
				this.winscreen.active = false ;
			}
			else
			{
				this.winscreen.active = true ;
				this.congscreen.active = false ; 
			}
			
			// This runs on every frame the win holds. The saved level moves on only when it equals
			// the scene being played.
			LevelManager.current_level = PlayerData.getLevelMode(Application.loadedLevel);
			if(PlayerData.getLevel() == Application.loadedLevel) 
			{
			    
			    Debug.Log("Hi value " ) ;
				PlayerData.SetLevel(PlayerData.getCurrentLevel(PlayerData.getCurrentNextLevel(LevelManager.current_level))) ;
			}
			
			((Car_Controller)this.transform.GetComponent(typeof(Car_Controller))).enabled = false;
			((Car_Controller)this.transform.GetComponent(typeof(Car_Controller))).RigidbodyKinematic(true);
		}
		else if(this._collision)
		{
			this.control.active = false ;
			this.losescreen.active = true ;
			this.winscreen.active = false ;
			this.timeupscreen.active = false ;
			this.pausescreen.active = false ;
			((Car_Controller)this.transform.GetComponent(typeof(Car_Controller))).enabled = false;
			((Car_Controller)this.transform.GetComponent(typeof(Car_Controller))).RigidbodyKinematic(true);
		}
		else if(Timer.timeup)
		{
			this.control.active = false ;
			this.losescreen.active = false ;
			this.winscreen.active = false ;
			this.pausescreen.active = false ;
			this.timeupscreen.active = true ;
			((Car_Controller)this.transform.GetComponent(typeof(Car_Controller))).enabled = false;
			((Car_Controller)this.transform.GetComponent(typeof(Car_Controller))).RigidbodyKinematic(true);
		}
		else if(PauseScript.isPaused)
		{
			this.control.active = false ;
			this.losescreen.active = false ;
			this.winscreen.active = false ;
			this.timeupscreen.active = false ;
			this.pausescreen.active = true ;
			this.wheel_controller.active = false;
			this.wheel_control_arrow.active = false;
		}
		else
		{
			this.control.active = true ;
			this.losescreen.active = false ;
			this.winscreen.active = false ;
			this.timeupscreen.active = false ;
			this.wheel_controller.active = true;
			this.wheel_control_arrow.active = true;
			// While a restart or menu load is pending, the pause screen is left as it is.
			if(!PauseMenuScreen.restartClicked) this.pausescreen.active = false ;
		}
		
		// This cleanup is shared by win, lose, time-up and congratulations, and it repeats on
		// every frame that any of them is showing.
		if(this.losescreen.active || this.winscreen.active || this.timeupscreen.active || this.congscreen.active)
		{
			((Car_Controller)this.transform.GetComponent(typeof(Car_Controller))).enabled = false;
			((Car_Controller)this.transform.GetComponent(typeof(Car_Controller))).RigidbodyKinematic(true);
			// Setting moveCar to 0 stops the drive input and starts the engine sound fading.
			TouchControl.moveCar = 0;
			Car_parked.cameracontrol = false;
			this.timer.active = false;
			this.wheel_controller.active = false;
			this.wheel_control_arrow.active = false;
			audio_source2.Stop();
			audio_source3.Stop();
			this.MakeGameObjects(false);
		}
		else
		{
			Car_parked.cameracontrol = true;
			this.timer.active = true;
		}
	}
	
	///<summary>
	///call the collision function.
	///</summary>
	public virtual void OnCollisionEnter (Collision collision)
	{
		CollisionCheck(collision);
	}
	
	///<summary>
	///if player car casee in accident play the efect.
	///</summary>
	public virtual void CollisionCheck (Collision collision)
	{
		// Any contact with an object not tagged Collision clears the flag again, until the lose
		// screen is up.
		if(collision.gameObject.tag == "Collision")
		{
			if(LevelSelectionManager.sound == true)
			{
				this.audio_source2.Stop();
				this.audio_source3.Stop();
				// The crash sound is skipped once the win screen is up.
				if(!this.winscreen.active) this.audio_source1.PlayOneShot(this.car_crash_clip);
			}
			
			this._collision = true ;
		}
		else if(!this.losescreen.active)
		{
			this._collision = false ;
		}
	}
	
	public virtual void MakeGameObjects(bool isActive)
	{
	    // Called with false when a round ends, hiding the two objects found in Start.
	    this.mirrorFrame.SetActive(isActive);
        this.driverBackCamera.SetActive(isActive);
	}

}
