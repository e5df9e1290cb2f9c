/*
 * Slides this object horizontally between two anchor transforms, switching between mode ONE and
 * mode TWO when the forward or backward GUI texture is clicked. MouseEventCall sets the request
 * flags, and Update turns them into a mode change, then eases x toward the current mode's anchor
 * every frame. The button that would move past an end is hidden and its texture restored. Click
 * sounds follow LevelSelectionManager.sound.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSlider : MonoBehaviour
{
	public bool is_forward;
	public bool is_backward;
	public LEVEL_SLIDER_MODE mode;

	public GUITexture forward_gui_texture;
	public GUITexture backward_gui_texture;
	
	public Transform transform1;
	public Transform transform2;

	public Transform Panel_1;
	public Transform Panel_2;

	public int texture_1 = 1;
	public int texture_2 = 2;
	
	public Texture leftButtonOriginalTex;
	public Texture rightButtonOriginalTex;
	
	
	private bool is_right_direction;
	private bool is_left_direction;
	public GUITexture right_texture;
	public GUITexture left_texture;
	
	public AudioClip audio_clip;
	
	public float speed;

	public virtual void Start()
	{
		mode = LEVEL_SLIDER_MODE.ONE;
	
		// The panels are placed on the two anchors once here; the sliding in Update changes only
		// this object's own transform.
		Panel_1.position = transform1.position;
		Panel_2.position = transform2.position;
	}

	public virtual void Update()
	{
		MouseEventCall();
		
		if(is_forward)
		{
			if(mode != LEVEL_SLIDER_MODE.TWO)
			{
				mode = PositiveswitchMovement(mode);
				// The request flag is cleared only when the mode actually changes. MouseEventCall
				// does not raise it at the end already reached.
				is_forward = (!is_forward);
			}
		}
		
		if(is_backward)
		{
			if(mode != LEVEL_SLIDER_MODE.ONE)
			{
				mode = NegativeswitchMovement(mode);
				is_backward = (!is_backward);
			}
		}

		// Both direction flags stay set after a click, so the easing runs every frame toward
		// whichever anchor mode now names. Both branches make the same move.
		if(is_right_direction)
			MoveLerp(this.transform.position, GetTransform(mode).position);
		
		if(is_left_direction)
			MoveLerp(this.transform.position, GetTransform(mode).position);

		if(mode == LEVEL_SLIDER_MODE.ONE)
		{
			((GUITexture)this.backward_gui_texture.GetComponent(typeof(GUITexture))).texture = this.leftButtonOriginalTex;
			backward_gui_texture.active = false;
		}
		else
			backward_gui_texture.active = true;

		if(mode == LEVEL_SLIDER_MODE.TWO)
		{
			((GUITexture)this.forward_gui_texture.GetComponent(typeof(GUITexture))).texture = this.rightButtonOriginalTex;
			forward_gui_texture.active = false;
		}
		else
			forward_gui_texture.active = true;
	}

	public virtual void MouseEventCall()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (forward_gui_texture.HitTest(Input.mousePosition) && mode != LEVEL_SLIDER_MODE.TWO)
			{
				if (LevelSelectionManager.sound)
					audio.PlayOneShot(audio_clip);
				
				is_forward = true;
				is_backward = false;
				
				is_right_direction = true;
				is_left_direction = false;
			}
			
			if (backward_gui_texture.HitTest(Input.mousePosition) && mode != LEVEL_SLIDER_MODE.ONE)
			{
				if (LevelSelectionManager.sound)
					audio.PlayOneShot(audio_clip);
				
				is_forward = false;
				is_backward = true;
				
				is_right_direction = false;
				is_left_direction = true;
			}
		}
	}
	
	public virtual LEVEL_SLIDER_MODE PositiveswitchMovement(LEVEL_SLIDER_MODE current_mode)
	{
		switch(current_mode){

		case LEVEL_SLIDER_MODE.ONE:
			{
				return LEVEL_SLIDER_MODE.TWO;
			}
		case LEVEL_SLIDER_MODE.TWO:
			{
				return LEVEL_SLIDER_MODE.TWO;
			}
		default:
			{
				Debug.Log("Error");
				// Logs, then falls back to the enum's default value.
				return new LEVEL_SLIDER_MODE();
			}
		}
	}
	
	public virtual LEVEL_SLIDER_MODE NegativeswitchMovement(LEVEL_SLIDER_MODE current_mode)
	{
		switch(current_mode){

		case LEVEL_SLIDER_MODE.TWO:
			{
				return LEVEL_SLIDER_MODE.ONE;
			}

		case LEVEL_SLIDER_MODE.ONE:
			{
				return LEVEL_SLIDER_MODE.ONE;
			}

		default:
			{
				Debug.Log("Error");
				return new LEVEL_SLIDER_MODE();
			}
		}
	}

	public virtual Transform GetTransform(LEVEL_SLIDER_MODE current_mode)
	{
		switch(current_mode)
		{
			case LEVEL_SLIDER_MODE.ONE:
			{
				return transform1;
			}

			case LEVEL_SLIDER_MODE.TWO:
			{
				return transform2;
			}
		}
		return null;
	}

	/// <summary>
	/// Only x moves, by the fraction speed * smoothDeltaTime of the remaining gap, so the object
	/// approaches the target gradually. For example, speed 5 at 0.02 s per frame covers 10% of the
	/// gap each frame. Lerp clamps a fraction above 1 to the target.
	/// </summary>
	public virtual void MoveLerp(Vector3 from, Vector3 to)
	{
		Vector3 target_vector = transform.position;
		target_vector.x = Mathf.Lerp(from.x, to.x, speed * Time.smoothDeltaTime);
		transform.position = target_vector;
	}
}
