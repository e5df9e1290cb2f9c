/*
 * Drives the player car through wheel colliders on each physics step. FixedUpdate calls Controle,
 * which goes to ForAndroidDevice. That method sets rear motor and brake torque from
 * TouchControl.moveCar and front steering from the SteeringControl joystick. Handbrake may then
 * override the rear wheels. The visible wheel meshes spin from collider rpm and copy the steer
 * angle. TouchControl.controle_active decides whether the body moves: without input, drag creeps
 * up until the car freezes. Drive strength comes from the static maxtorque, which Start and the
 * RayCastController buttons overwrite.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class Car_Controller : MonoBehaviour
{
	public WheelCollider wheel_FL ;
	public WheelCollider wheel_FR ;
	public WheelCollider wheel_RL1 ;
	public WheelCollider wheel_RR1 ;
	public Transform wheel_FL_Trans ;
	public Transform wheel_FR_Trans ;
	public Transform wheel_RL1_Trans ;
	public Transform wheel_RR1_Trans ;
	/// <summary>
	/// Speed in m/s at which the steering range reaches highspeedsteerangle; see the Lerp in
	/// ForAndroidDevice.
	/// </summary>
	public float lowestSpeedAtspeed  = 30f;
	public float lowspeedsteerangle  = 35f;
	public float highspeedsteerangle  = 15f;
	public float deceleration  = 40f;
	[NonSerialized]
	public static float maxtorque  = 40;
	[NonSerialized]
	public static float currentspeed ;
	public float topspeed  = 50f;
	public float maxreversespeed  = 25f;
	public bool braked  = false;
	public float maxBrakeTorque  = 100f;
	public GUITexture joystickControl ;
	public GUITexture Acc ;
	public Material car1_D_texture ;
	public Material car2_D_texture ;
	public Material car3_D_texture ;
	public Material car4_D_texture ;
	public GameObject car_body ;

	public virtual void Awake ()
	{
		// Moving the centre of mass down to local y -0.9 makes the rigidbody less prone to tipping
		// in turns.
		Vector3 centerOfMass = this.rigidbody.centerOfMass;
		centerOfMass.y = -0.9f;
		this.rigidbody.centerOfMass = centerOfMass;
		// Slider.car_apply_texture picks body material 1 to 4; any other value leaves the material
		// set in the scene.
		if(Slider.car_apply_texture == 1)
		{
			this.car_body.renderer.material = this.car1_D_texture;
		}
		else if(Slider.car_apply_texture == 2)
		{
			this.car_body.renderer.material = this.car2_D_texture;
		}
		else if(Slider.car_apply_texture == 3)
		{
			this.car_body.renderer.material = this.car3_D_texture;
		}
		else if(Slider.car_apply_texture == 4)
		{
			this.car_body.renderer.material = this.car4_D_texture;
		}
		
	}
	
	public virtual void Start () 
	{
		// Start overrides the inspector values. The car begins kinematic, so it stays put until
		// FixedUpdate sees controle_active.
		Car_Controller.maxtorque = 10;
		this.topspeed = 20;
		this.maxreversespeed = 20;
		this.transform.rigidbody.isKinematic = true;
		this.transform.rigidbody.mass = 1030;
	}
	
	public virtual void FixedUpdate () 
	{
		this.Controle();
		// Handbrake runs after Controle so its brake torque and zero drive on the rear wheels
		// replace what ForAndroidDevice set this step.
		Handbrake();
		if(!this.transform.rigidbody.isKinematic)
		{
			// rpm / 60 gives turns per second, times 360 gives degrees per second, times the step
			// time gives degrees now; e.g. 120 rpm at 0.02 s turns 2 x 360 x 0.02 = 14.4 degrees.
			this.wheel_FL_Trans.Rotate((this.wheel_FL.rpm / 60f) * 360 * Time.deltaTime, 0, 0);
			this.wheel_FR_Trans.Rotate((this.wheel_FR.rpm / 60f) * 360 * Time.deltaTime, 0, 0);
			this.wheel_RL1_Trans.Rotate((this.wheel_RL1.rpm / 60f) * 360 * Time.deltaTime, 0, 0);
			this.wheel_RR1_Trans.Rotate((this.wheel_RR1.rpm / 60f) * 360 * Time.deltaTime, 0, 0);
		}
		else if(this.transform.rigidbody.isKinematic)
		{
			this.wheel_FL_Trans.Rotate(Vector3.zero);
			this.wheel_FR_Trans.Rotate(Vector3.zero);
			this.wheel_RL1_Trans.Rotate(Vector3.zero);
			this.wheel_RR1_Trans.Rotate(Vector3.zero);
		}
		
		Vector3 wheelAngles = this.wheel_FL_Trans.localEulerAngles;
		// The front wheel meshes take the collider steer angle as local yaw, less their current z
		// euler angle.
		wheelAngles.y = this.wheel_FL.steerAngle - wheelAngles.z;
		this.wheel_FL_Trans.localEulerAngles = wheelAngles;
		wheelAngles = this.wheel_FR_Trans.localEulerAngles;
		wheelAngles.y = this.wheel_FR.steerAngle - wheelAngles.z;
		this.wheel_FR_Trans.localEulerAngles = wheelAngles;
		if(!TouchControl.controle_active)
		{
			// With no active input, drag grows 0.001 per physics step; from 0.8 it passes 20 after
			// about 19,200 steps, and then the car is pinned at drag 50 and made kinematic.
			this.transform.rigidbody.drag = this.transform.rigidbody.drag + 0.001f;
			if(this.transform.rigidbody.drag > 20)
			{
				this.transform.rigidbody.drag = 50;
				this.transform.rigidbody.isKinematic = true;
			}
		}
		else
		{
			// Any active control unfreezes the body at once and resets drag to 0.8.
			this.transform.rigidbody.isKinematic = false;
			this.transform.rigidbody.drag = 0.8f;
		}
		
		// These are checked in order, so if several flags are set the last true one wins; e.g.
		// REV_Full gives 9.6 over FWD_Slow's 6.8.
		if(RayCastController.FWD_Slow_button) Car_Controller.maxtorque = 6.8f;
		if(RayCastController.REV_Slow_button) Car_Controller.maxtorque = 7.1f;
		if(RayCastController.FWD_Half_button) Car_Controller.maxtorque = 8.1f;
		if(RayCastController.REV_Half_button) Car_Controller.maxtorque = 8.5f;
		if(RayCastController.FWD_Full_button) Car_Controller.maxtorque = 9f;
		if(RayCastController.REV_Full_button) Car_Controller.maxtorque = 9.6f;
	}
	
	public virtual void Update () 
	{
		// Assigning constraints every frame replaces all other flags with FreezeRotationY alone,
		// including any freezeRotation change made during physics.
		this.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;
	}
	
	public virtual void Controle ()
	{
		this.ForAndroidDevice();
	}
	
	public virtual void Handbrake ()
	{
		// When neither input is held, braked goes false and the rear brake torque stays as
		// Controle set it this step.
		if(Input.GetButton("Jump") || TouchControl.handbrake == true)
		{
			this.braked = true;
		}
		else
		{
			this.braked = false;
		}
		
		if(this.braked)
		{
			this.wheel_RL1.brakeTorque = this.maxBrakeTorque;
			this.wheel_RR1.brakeTorque = this.maxBrakeTorque;
			this.wheel_RL1.motorTorque = 0;
			this.wheel_RR1.motorTorque = 0;
		}
	}
	
	///<summary>
	///rigidbody control :isKinematic
	///</summary>
	public virtual void RigidbodyKinematic (bool isKinematic)
	{
		// Car_parked calls this with true when a round ends, so the body stops reacting to
		// physics.
		this.transform.rigidbody.isKinematic = isKinematic;
	}
	
	///<summary>
	///stop the movement of car
	///</summary>
	public virtual IEnumerator StopMovement  (float time) 
	{
		// After the delay the car is made kinematic whatever the input has done since.
		yield return new WaitForSeconds(time);
		this.transform.rigidbody.isKinematic = true;
	}
	
	///<summary>
	///for android device
	///</summary>
	public virtual void ForAndroidDevice ()
	{
		// 2πr is the wheel circumference, and rpm x 60 gives turns per hour, so with r in metres
		// the result is km/h; e.g. r 0.4 and 100 rpm give 2.513 x 6000 / 1000 = 15.08.
		Car_Controller.currentspeed = (((2f * Mathf.PI) * this.wheel_RL1.radius) * this.wheel_RL1.rpm * 60) / 1000;
		// Drive torque is applied only while speed is strictly between -maxreversespeed and
		// topspeed. With Start's 20 and 20 the window is -20 to 20. At either limit torque drops
		// to 0, even if the input points back toward the window.
		if(!(Car_Controller.currentspeed >= this.topspeed) && !(Car_Controller.currentspeed <= -this.maxreversespeed))
		{
			// The sign of moveCar sets the direction. Car_parked reads -1, 0 and 1 as reverse,
			// stopped and forward.
			this.wheel_RL1.motorTorque = Car_Controller.maxtorque * TouchControl.moveCar;
			this.wheel_RR1.motorTorque = Car_Controller.maxtorque * TouchControl.moveCar;
		}
		else
		{
			this.wheel_RL1.motorTorque = 0;
			this.wheel_RR1.motorTorque = 0;
		}
		
		float speedRatio = this.rigidbody.velocity.magnitude / this.lowestSpeedAtspeed;
		// Lerp clamps the ratio to 0..1: at rest the angle is 35 degrees, at 15 m/s it is 25, and
		// at 30 m/s or more it is 15.
		float steerAngle = Mathf.Lerp(this.lowspeedsteerangle, this.highspeedsteerangle, speedRatio);
		// The joystick x scales the angle, and its sign picks the turning side.
		steerAngle *= this.joystickControl.GetComponent<SteeringControl>().x;
		this.wheel_FL.steerAngle = steerAngle;
		this.wheel_FR.steerAngle = steerAngle;
		if(steerAngle != 0) this.transform.rigidbody.freezeRotation = false;
		// With no drive input, the rear wheels get deceleration (40) as brake torque so the car
		// slows to a stop; any input releases them.
		if(TouchControl.moveCar == 0)
		{
			this.wheel_RL1.brakeTorque = this.deceleration;
			this.wheel_RR1.brakeTorque = this.deceleration;
		}
		else
		{
			this.wheel_RL1.brakeTorque = 0;
			this.wheel_RR1.brakeTorque = 0;
		}
		
		PizzaCarContainer();
	}
	
	///<summary>
	///for unity editor
	///</summary>
	public virtual void ForUnityEditor ()
	{
		// Keyboard version of ForAndroidDevice that drives TouchControl state itself. It rounds
		// the speed, steers from the Horizontal axis and logs the angle.
		Car_Controller.currentspeed = (((2f * Mathf.PI) * this.wheel_RL1.radius) * this.wheel_RL1.rpm * 60) / 1000;
		Car_Controller.currentspeed = Mathf.Round(Car_Controller.currentspeed);
		if(!(Car_Controller.currentspeed >= this.topspeed) && !(Car_Controller.currentspeed <= -this.maxreversespeed))
		{
			this.wheel_RL1.motorTorque = Car_Controller.maxtorque * TouchControl.moveCar;
			this.wheel_RR1.motorTorque = Car_Controller.maxtorque * TouchControl.moveCar;
		}
		else
		{
			this.wheel_RL1.motorTorque = 0;
			this.wheel_RR1.motorTorque = 0;
		}
		
		float speedRatio = this.rigidbody.velocity.magnitude / this.lowestSpeedAtspeed;
		float steerAngle = Mathf.Lerp(this.lowspeedsteerangle, this.highspeedsteerangle, speedRatio);
		steerAngle *= Input.GetAxis("Horizontal");
		this.wheel_FL.steerAngle = steerAngle;
		this.wheel_FR.steerAngle = steerAngle;
		MonoBehaviour.print("CurrentSteerAngle:" + steerAngle);
		// Up arrow activates control and forward drive. While it is up, every call clears them and
		// starts a new StopMovement(2), so the car turns kinematic 2 s later even if the key was
		// pressed again meanwhile.
		if(Input.GetKey(KeyCode.UpArrow))
		{
			TouchControl.controle_active = true;
			this.transform.rigidbody.isKinematic = false;
			TouchControl.moveCar = 1;
		}
		else
		{
			TouchControl.controle_active = false;
			this.StartCoroutine(this.StopMovement(2.0f));
			TouchControl.moveCar = 0;
		}
		
		if(Input.GetAxis("Horizontal") != 0) this.transform.rigidbody.freezeRotation = false;
		if(TouchControl.moveCar == 0)
		{
			this.wheel_RL1.brakeTorque = this.deceleration;
			this.wheel_RR1.brakeTorque = this.deceleration;
		}
		else
		{
			this.wheel_RL1.brakeTorque = 0;
			this.wheel_RR1.brakeTorque = 0;
		}
	}
	
	public virtual void PizzaCarContainer ()
	{
	}

}
