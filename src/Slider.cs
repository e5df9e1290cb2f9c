/*
 * Runs a four-slot selector where forward and backward buttons step mode between ONE and FOUR.
 * Each step saves the mode through PlayerData.SetModeID and writes the mode's configured int into
 * the static car_apply_texture. Start snaps the four trucks onto their anchor transforms. Each
 * frame, this object's x then eases toward the current mode's anchor. A button is deactivated at
 * the end it points to, after its texture is reset.
 */
using System;
using UnityEngine;

[Serializable()]
public class Slider : MonoBehaviour
{
	public bool is_forward;

	public bool is_backward;

	public SLIDER_MODE mode;

	public GUITexture forward_gui_texture;

	public GUITexture backward_gui_texture;

	public Transform transform1;

	public Transform transform2;

	public Transform transform3;

	public Transform transform4;

	public Transform Truck_1;

	public Transform Truck_2;

	public Transform Truck_3;

	public Transform Truck_4;

	public int texture_1;

	public int texture_2;

	public int texture_3;

	public int texture_4;

	/// <summary>
	/// Holds texture_1 to texture_4 for the current mode; it is static, so it is readable without a
	/// reference to this component, and it is 0 only for a mode outside the four cases.
	/// </summary>
	[NonSerialized()]
	public static int car_apply_texture;

	private bool is_right_direction;

	private bool is_left_direction;

	public GUITexture right_texture;

	public GUITexture left_texture;

	public UnityEngine.Texture right_original_texture;

	public UnityEngine.Texture left_original_texture;

	public UnityEngine.Texture right_grey_texture;

	public UnityEngine.Texture left_grey_texture;

	public AudioClip audio_clip;

	public UnityEngine.Texture leftButtonOriginalTex;

	public UnityEngine.Texture rightButtonOriginalTex;

	public float speed;

	/// <summary>
	/// Defaults map modes ONE to FOUR onto 1 to 4; values serialized in the Inspector replace them.
	/// </summary>
	public Slider()
	{
		this.texture_1 = 1;
		this.texture_2 = 2;
		this.texture_3 = 3;
		this.texture_4 = 4;
	}

	public virtual void Start()
	{
		// Captures the arrow textures as placed in the scene, before any swap.
		this.right_original_texture = this.right_texture.texture;
		this.left_original_texture = this.left_texture.texture;
		this.mode = SLIDER_MODE.ONE;
		PlayerData.SetModeID(this.mode);
		Slider.car_apply_texture = this.getTexture(this.mode);
		Debug.Log("Mode " + this.mode);
		this.Truck_1.position = this.transform1.position;
		this.Truck_2.position = this.transform2.position;
		this.Truck_3.position = this.transform3.position;
		this.Truck_4.position = this.transform4.position;
	}

	public virtual void Update()
	{
		this.MouseEventCall();
		if (this.is_forward)
		{
			// Repeats the guard from MouseEventCall so a step never goes past FOUR.
			if (this.mode != SLIDER_MODE.FOUR)
			{
				this.mode = this.PositiveswitchMovement(this.mode);
				PlayerData.SetModeID(this.mode);
				Slider.car_apply_texture = this.getTexture(this.mode);
				// Clears the flag so a click advances exactly one slot, while is_right_direction
				// stays set and keeps the ease running.
				this.is_forward = !this.is_forward;
			}
		}
		if (this.is_backward)
		{
			if (this.mode != SLIDER_MODE.ONE)
			{
				this.mode = this.NegativeswitchMovement(this.mode);
				PlayerData.SetModeID(this.mode);
				Slider.car_apply_texture = this.getTexture(this.mode);
				this.is_backward = !this.is_backward;
			}
		}
		if (this.is_right_direction)
		{
			// Both direction branches ease toward the same target, the current mode's anchor; the
			// flags only decide whether movement runs, and MouseEventCall keeps just one of them
			// set.
			this.MoveLerp(this.transform.position, this.GetTransform(this.mode).position);
		}
		if (this.is_left_direction)
		{
			this.MoveLerp(this.transform.position, this.GetTransform(this.mode).position);
		}
		if (this.mode == SLIDER_MODE.ONE)
		{
			((GUITexture)this.backward_gui_texture.GetComponent(typeof(GUITexture))).texture = this.leftButtonOriginalTex;
			// Puts leftButtonOriginalTex back before hiding the button, so it shows that texture
			// when it is activated again.
			this.backward_gui_texture.active = false;
		}
		else
		{
			this.backward_gui_texture.active = true;
		}
		if (this.mode == SLIDER_MODE.FOUR)
		{
			((GUITexture)this.forward_gui_texture.GetComponent(typeof(GUITexture))).texture = this.rightButtonOriginalTex;
			this.forward_gui_texture.active = false;
		}
		else
		{
			this.forward_gui_texture.active = true;
		}
	}

	public virtual void MouseEventCall()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (this.forward_gui_texture.HitTest(Input.mousePosition))
			{
				if (this.mode != SLIDER_MODE.FOUR)
				{
					// Plays through this object's audio component, so an AudioSource must be
					// attached.
					this.audio.PlayOneShot(this.audio_clip);
					this.is_forward = true;
					this.is_backward = false;
					this.is_right_direction = true;
					this.is_left_direction = false;
				}
			}
			if (this.backward_gui_texture.HitTest(Input.mousePosition))
			{
				if (this.mode != SLIDER_MODE.ONE)
				{
					this.audio.PlayOneShot(this.audio_clip);
					this.is_forward = false;
					this.is_backward = true;
					this.is_right_direction = false;
					this.is_left_direction = true;
				}
			}
		}
	}

	public virtual SLIDER_MODE PositiveswitchMovement(SLIDER_MODE current_mode)
	{
		switch (current_mode)
		{
			case SLIDER_MODE.ONE:
				return SLIDER_MODE.TWO;
			case SLIDER_MODE.TWO:
				return SLIDER_MODE.THREE;
			case SLIDER_MODE.THREE:
				return SLIDER_MODE.FOUR;
			case SLIDER_MODE.FOUR:
				return SLIDER_MODE.FOUR;
			default:
				Debug.Log("Error");
				return default(SLIDER_MODE);
		}
	}

	public virtual SLIDER_MODE NegativeswitchMovement(SLIDER_MODE current_mode)
	{
		switch (current_mode)
		{
			case SLIDER_MODE.FOUR:
				return SLIDER_MODE.THREE;
			case SLIDER_MODE.THREE:
				return SLIDER_MODE.TWO;
			case SLIDER_MODE.TWO:
				return SLIDER_MODE.ONE;
			case SLIDER_MODE.ONE:
				return SLIDER_MODE.ONE;
			default:
				Debug.Log("Error");
				return default(SLIDER_MODE);
		}
	}

	public virtual int getTexture(SLIDER_MODE mode)
	{
		switch (mode)
		{
			case SLIDER_MODE.ONE:
				return this.texture_1;
			case SLIDER_MODE.TWO:
				return this.texture_2;
			case SLIDER_MODE.THREE:
				return this.texture_3;
			case SLIDER_MODE.FOUR:
				return this.texture_4;
			default:
				return 0;
		}
	}

	public virtual Transform GetTransform(SLIDER_MODE current_mode)
	{
		switch (current_mode)
		{
			case SLIDER_MODE.ONE:
				return this.transform1;
			case SLIDER_MODE.TWO:
				return this.transform2;
			case SLIDER_MODE.THREE:
				return this.transform3;
			case SLIDER_MODE.FOUR:
				return this.transform4;
			default:
				return null;
		}
	}

	public virtual void MoveLerp(Vector3 from, Vector3 to)
	{
		// Closes speed times smoothDeltaTime of the x gap to the anchor each frame, like the level
		// slider, and leaves y and z unchanged.
		float x = Mathf.Lerp(from.x, to.x, this.speed * Time.smoothDeltaTime);
		Vector3 position = this.transform.position;
		position.x = x;
		this.transform.position = position;
	}

	public virtual void Main()
	{
	}
}
