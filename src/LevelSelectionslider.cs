/*
 * Slides a row of level screens sideways between four x positions in response to left and right
 * arrow buttons. A click sets a one-shot flag, and Update consumes it once to step level_mode and
 * save the new mode through PlayerData.SetLevelScreenID. The click also sets a persistent move
 * flag that keeps easing level_screen's x toward the new mode's position every frame. An arrow
 * dims only at the end reached by the last move in its direction.
 */
using System;
using UnityEngine;

[Serializable()]
public class LevelSelectionslider : MonoBehaviour
{
	public bool is_right;

	public bool is_left;

	public screen_mode level_mode;

	public GUITexture Right_gui;

	public GUITexture Left_gui;

	public UnityEngine.Texture Right_bright;

	public UnityEngine.Texture Left_bright;

	public UnityEngine.Texture Right_dull;

	public UnityEngine.Texture Left_dull;

	public bool move_right;

	public bool move_left;

	/// <summary>
	/// Target x values for screens 1 to 4: 0 by default for screen1, then -1, -2 and -3 from the
	/// constructor, so each step right moves the row one unit left.
	/// </summary>
	private float screen1_position;

	private float screen2_position;

	private float screen3_position;

	private float screen4_position;

	public Transform level_screen;

	public float speed;

	public LevelSelectionslider()
	{
		this.screen2_position = -1;
		this.screen3_position = -2;
		this.screen4_position = -3;
	}

	public virtual void Start()
	{
		this.level_mode = screen_mode.screen1;
		PlayerData.SetLevelScreenID(this.level_mode);
	}

	public virtual void Update()
	{
		this.MouseClick();
		if (this.is_right)
		{
			this.level_mode = this.RightMovement(this.level_mode);
			PlayerData.SetLevelScreenID(this.level_mode);
			// Clears the one-shot flag so the mode advances once per click, while move_right keeps
			// the slide running on later frames.
			this.is_right = !this.is_right;
		}
		if (this.is_left)
		{
			this.level_mode = this.LeftMovement(this.level_mode);
			PlayerData.SetLevelScreenID(this.level_mode);
			this.is_left = !this.is_left;
		}
		if (this.move_right)
		{
			this.MoveToNext(this.level_screen.position, this.GetCurrentPosition(this.level_mode));
		}
		// The right arrow dims only while the last move was rightward and the row is on screen4;
		// any left move restores it.
		if (this.move_right && this.level_mode == screen_mode.screen4)
		{
			this.Right_gui.texture = this.Right_dull;
		}
		else
		{
			this.Right_gui.texture = this.Right_bright;
		}
		if (this.move_left && this.level_mode == screen_mode.screen1)
		{
			this.Left_gui.texture = this.Left_dull;
		}
		else
		{
			this.Left_gui.texture = this.Left_bright;
		}
		if (this.move_left)
		{
			this.MoveToNext(this.level_screen.position, this.GetCurrentPosition(this.level_mode));
		}
	}

	public virtual void MouseClick()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (this.Right_gui.HitTest(Input.mousePosition))
			{
				this.is_right = true;
				this.is_left = false;
				this.move_right = true;
				this.move_left = false;
			}
			if (this.Left_gui.HitTest(Input.mousePosition))
			{
				this.is_left = true;
				this.is_right = false;
				this.move_left = true;
				this.move_right = false;
			}
		}
	}

	public virtual screen_mode RightMovement(screen_mode currentScreen)
	{
		switch (currentScreen)
		{
			case screen_mode.screen1:
				return screen_mode.screen2;
			case screen_mode.screen2:
				return screen_mode.screen3;
			case screen_mode.screen3:
				return screen_mode.screen4;
			case screen_mode.screen4:
				// Stepping right from screen4 stays on screen4, so extra clicks at that end just
				// save the same mode again.
				return screen_mode.screen4;
			default:
				Debug.Log("Error");
				return default(screen_mode);
		}
	}

	public virtual screen_mode LeftMovement(screen_mode currentScreen)
	{
		switch (currentScreen)
		{
			case screen_mode.screen4:
				return screen_mode.screen3;
			case screen_mode.screen3:
				return screen_mode.screen2;
			case screen_mode.screen2:
				return screen_mode.screen1;
			case screen_mode.screen1:
				return screen_mode.screen1;
			default:
				Debug.Log("Error");
				return default(screen_mode);
		}
	}

	public virtual float GetCurrentPosition(screen_mode currentScreen)
	{
		switch (currentScreen)
		{
			case screen_mode.screen1:
				return this.screen1_position;
			case screen_mode.screen2:
				return this.screen2_position;
			case screen_mode.screen3:
				return this.screen3_position;
			case screen_mode.screen4:
				return this.screen4_position;
			default:
				return 0;
		}
	}

	public virtual void MoveToNext(Vector3 from, float to)
	{
		// Eases rather than steps, with t = speed times smoothDeltaTime. With speed 5 and a 0.02 s
		// frame, t is 0.1, so moving from 0 toward -1 gives -0.1 and then -0.19, closing a tenth
		// of the gap each frame.
		float x = Mathf.Lerp(from.x, to, this.speed * Time.smoothDeltaTime);
		Vector3 position = this.level_screen.position;
		position.x = x;
		this.level_screen.position = position;
	}

	public virtual void Main()
	{
	}
}
