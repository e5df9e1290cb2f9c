/*
 * Runs a level-select menu. Start reads the saved progress value and gives each unlocked level
 * button its unlocked texture. Update then polls left clicks against every button each frame, and
 * a button's current texture doubles as its lock state, because buttons 2 to 20 respond only while
 * showing their unlocked face. A hit plays the click sound if the shared flag is on, swaps in a
 * glow texture and starts a coroutine. After a delay the coroutine writes a configured scene index
 * to Preloader.level_int and loads the scene at Preloader.preloader_int. The back button takes the
 * same path, and the sound button toggles the static flag.
 */
using System;
using UnityEngine;

[Serializable()]
public class LevelSelection : MonoBehaviour
{
	/// <summary>
	/// Level 1 button; unlike the other level buttons, Update checks no lock state for it, so it
	/// responds to any click on it.
	/// </summary>
	public GUITexture Level1;

	/// <summary>
	/// Face given to the level 1 button when it is clicked; the _level2 to _level20 fields below
	/// are the unlocked faces of the other buttons.
	/// </summary>
	public UnityEngine.Texture _level1;

	public GUITexture Level2;

	public GUITexture Level3;

	public GUITexture Level4;

	public GUITexture Level5;

	public GUITexture Level6;

	public GUITexture Level7;

	public GUITexture Level8;

	public GUITexture Level9;

	public GUITexture Level10;

	public GUITexture Level11;

	public GUITexture Level12;

	public GUITexture Level13;

	public GUITexture Level14;

	public GUITexture Level15;

	public GUITexture Level16;

	public GUITexture Level17;

	public GUITexture Level18;

	public GUITexture Level19;

	public GUITexture Level20;

	/// <summary>
	/// Unlocked faces for buttons 2 to 20: Start assigns them as progress allows, and Update
	/// compares each button's texture against its field to decide whether that button is clickable.
	/// </summary>
	public UnityEngine.Texture _level2;

	public UnityEngine.Texture _level3;

	public UnityEngine.Texture _level4;

	public UnityEngine.Texture _level5;

	public UnityEngine.Texture _level6;

	public UnityEngine.Texture _level7;

	public UnityEngine.Texture _level8;

	public UnityEngine.Texture _level9;

	public UnityEngine.Texture _level10;

	public UnityEngine.Texture _level11;

	public UnityEngine.Texture _level12;

	public UnityEngine.Texture _level13;

	public UnityEngine.Texture _level14;

	public UnityEngine.Texture _level15;

	public UnityEngine.Texture _level16;

	public UnityEngine.Texture _level17;

	public UnityEngine.Texture _level18;

	public UnityEngine.Texture _level19;

	public UnityEngine.Texture _level20;

	/// <summary>
	/// Pressed faces; swapping one in after a click makes the button's texture differ from its
	/// unlocked face, so later clicks on that button fail the check and are ignored.
	/// </summary>
	public UnityEngine.Texture _level2_glow;

	public UnityEngine.Texture _level3_glow;

	public UnityEngine.Texture _level4_glow;

	public UnityEngine.Texture _level5_glow;

	public UnityEngine.Texture _level6_glow;

	public UnityEngine.Texture _level7_glow;

	public UnityEngine.Texture _level8_glow;

	public UnityEngine.Texture _level9_glow;

	public UnityEngine.Texture _level10_glow;

	public UnityEngine.Texture _level11_glow;

	public UnityEngine.Texture _level12_glow;

	public UnityEngine.Texture _level13_glow;

	public UnityEngine.Texture _level14_glow;

	public UnityEngine.Texture _level15_glow;

	public UnityEngine.Texture _level16_glow;

	public UnityEngine.Texture _level17_glow;

	public UnityEngine.Texture _level18_glow;

	public UnityEngine.Texture _level19_glow;

	public UnityEngine.Texture _level20_glow;

	public GUITexture Back_Bttn;

	public GUITexture Sound_Bttn;

	public UnityEngine.Texture Sound_on;

	public UnityEngine.Texture Sound_off;

	/// <summary>
	/// Shared sound on/off flag, static and public so it is readable without a reference to this
	/// component; Awake resets it to true.
	/// </summary>
	[NonSerialized()]
	public static bool sound;

	/// <summary>
	/// Scene index that BackLevel writes to Preloader.level_int.
	/// </summary>
	public int Back_Screen;

	/// <summary>
	/// Scene indices for level buttons 1 to 20, set in the Inspector; each is written to
	/// Preloader.level_int by its matching coroutine before the preloader scene loads.
	/// </summary>
	public int Level_1;

	public int Level_2;

	public int Level_3;

	public int Level_4;

	public int Level_5;

	public int Level_6;

	public int Level_7;

	public int Level_8;

	public int Level_9;

	public int Level_10;

	public int Level_11;

	public int Level_12;

	public int Level_13;

	public int Level_14;

	public int Level_15;

	public int Level_16;

	public int Level_17;

	public int Level_18;

	public int Level_19;

	public int Level_20;

	/// <summary>
	/// Click sound played through this object's audio component, so an AudioSource must be attached
	/// whenever sound is on.
	/// </summary>
	public AudioClip audio_clip;

	/// <summary>
	/// Forces sound on and shows the on texture each time this component wakes, so an off state
	/// left in the static flag from an earlier visit does not carry into this scene.
	/// </summary>
	public virtual void Awake()
	{
		LevelSelection.sound = true;
		this.Sound_Bttn.texture = this.Sound_on;
	}

	public virtual void Start()
	{
		// A stored value of 0 counts as no progress. The current level is set to LEVEL.ONE and 3
		// is saved, and with 3 the unlock loop below never runs, so only Level1 is usable.
		if (0 == PlayerData.getLevel())
		{
			LevelManager.current_level = LEVEL.ONE;
			PlayerData.SetLevel(3);
		}
		else
		{
			// Stored values map to buttons with an offset of two, so value n unlocks button n
			// minus 2. For example, a value of 6 runs i = 4, 5 and 6 and unlocks Level2, Level3
			// and Level4. Values above 22 unlock nothing more.
			int reached = PlayerData.getLevel();
			// Walks every value up to the stored one, so all earlier buttons unlock as well as the
			// last one reached; a stored value below 4 skips the loop.
			for (int i = 4; i <= reached; i++)
			{
				if (4 == i)
				{
					this.Level2.texture = this._level2;
				}
				if (5 == i)
				{
					this.Level3.texture = this._level3;
				}
				if (6 == i)
				{
					this.Level4.texture = this._level4;
				}
				if (7 == i)
				{
					this.Level5.texture = this._level5;
				}
				if (8 == i)
				{
					this.Level6.texture = this._level6;
				}
				if (9 == i)
				{
					this.Level7.texture = this._level7;
				}
				if (10 == i)
				{
					this.Level8.texture = this._level8;
				}
				if (11 == i)
				{
					this.Level9.texture = this._level9;
				}
				if (12 == i)
				{
					this.Level10.texture = this._level10;
				}
				if (13 == i)
				{
					this.Level11.texture = this._level11;
				}
				if (14 == i)
				{
					this.Level12.texture = this._level12;
				}
				if (15 == i)
				{
					this.Level13.texture = this._level13;
				}
				if (16 == i)
				{
					this.Level14.texture = this._level14;
				}
				if (17 == i)
				{
					this.Level15.texture = this._level15;
				}
				if (18 == i)
				{
					this.Level16.texture = this._level16;
				}
				if (19 == i)
				{
					this.Level17.texture = this._level17;
				}
				if (20 == i)
				{
					this.Level18.texture = this._level18;
				}
				if (21 == i)
				{
					this.Level19.texture = this._level19;
				}
				if (22 == i)
				{
					this.Level20.texture = this._level20;
				}
			}
		}
	}

	/// <summary>
	/// Polls input every frame instead of using callbacks; every button test is a HitTest of its
	/// GUITexture against the screen-space mouse position.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// Level1 is tested before any lock check, so a click on it always starts LoadGamePlay.
			if (this.Level1.HitTest(Input.mousePosition))
			{
				if (LevelSelection.sound)
				{
					this.audio.PlayOneShot(this.audio_clip);
				}
				this.Level1.texture = this._level1;
				base.StartCoroutine(this.LoadGamePlay(0.5f));
			}
			// The texture comparison is the unlock test: a locked button keeps the texture it was
			// given in the scene and is skipped even when clicked.
			if (this.Level2.texture == this._level2)
			{
				if (this.Level2.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					// Switching to the glow face both shows the press and makes this button fail
					// the unlock test on later frames, so one click starts only one load.
					this.Level2.texture = this._level2_glow;
					// The 0.5 s wait passes before the scene changes, which gives the click sound
					// and glow time to show.
					base.StartCoroutine(this.LoadLevel2(0.5f));
				}
			}
			// Buttons 3 to 20 repeat the same steps, so adding a button needs its own unlocked and
			// glow textures, a Level_n index and a matching coroutine.
			if (this.Level3.texture == this._level3)
			{
				if (this.Level3.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level3.texture = this._level3_glow;
					base.StartCoroutine(this.LoadLevel3(0.5f));
				}
			}
			if (this.Level4.texture == this._level4)
			{
				if (this.Level4.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level4.texture = this._level4_glow;
					base.StartCoroutine(this.LoadLevel4(0.5f));
				}
			}
			if (this.Level5.texture == this._level5)
			{
				if (this.Level5.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level5.texture = this._level5_glow;
					base.StartCoroutine(this.LoadLevel5(0.5f));
				}
			}
			if (this.Level6.texture == this._level6)
			{
				if (this.Level6.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level6.texture = this._level6_glow;
					base.StartCoroutine(this.LoadLevel6(0.5f));
				}
			}
			if (this.Level7.texture == this._level7)
			{
				if (this.Level7.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level7.texture = this._level7_glow;
					base.StartCoroutine(this.LoadLevel7(0.5f));
				}
			}
			if (this.Level8.texture == this._level8)
			{
				if (this.Level8.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level8.texture = this._level8_glow;
					base.StartCoroutine(this.LoadLevel8(0.5f));
				}
			}
			if (this.Level9.texture == this._level9)
			{
				if (this.Level9.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level9.texture = this._level9_glow;
					base.StartCoroutine(this.LoadLevel9(0.5f));
				}
			}
			if (this.Level10.texture == this._level10)
			{
				if (this.Level10.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level10.texture = this._level10_glow;
					base.StartCoroutine(this.LoadLevel10(0.5f));
				}
			}
			if (this.Level11.texture == this._level11)
			{
				if (this.Level11.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level11.texture = this._level11_glow;
					base.StartCoroutine(this.LoadLevel11(0.5f));
				}
			}
			if (this.Level12.texture == this._level12)
			{
				if (this.Level12.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level12.texture = this._level12_glow;
					base.StartCoroutine(this.LoadLevel12(0.5f));
				}
			}
			if (this.Level13.texture == this._level13)
			{
				if (this.Level13.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level13.texture = this._level13_glow;
					base.StartCoroutine(this.LoadLevel13(0.5f));
				}
			}
			if (this.Level14.texture == this._level14)
			{
				if (this.Level14.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level14.texture = this._level14_glow;
					base.StartCoroutine(this.LoadLevel14(0.5f));
				}
			}
			if (this.Level15.texture == this._level15)
			{
				if (this.Level15.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level15.texture = this._level15_glow;
					base.StartCoroutine(this.LoadLevel15(0.5f));
				}
			}
			if (this.Level16.texture == this._level16)
			{
				if (this.Level16.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level16.texture = this._level16_glow;
					base.StartCoroutine(this.LoadLevel16(0.5f));
				}
			}
			if (this.Level17.texture == this._level17)
			{
				if (this.Level17.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level17.texture = this._level17_glow;
					base.StartCoroutine(this.LoadLevel17(0.5f));
				}
			}
			if (this.Level18.texture == this._level18)
			{
				if (this.Level18.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level18.texture = this._level18_glow;
					base.StartCoroutine(this.LoadLevel18(0.5f));
				}
			}
			if (this.Level19.texture == this._level19)
			{
				if (this.Level19.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level19.texture = this._level19_glow;
					base.StartCoroutine(this.LoadLevel19(0.5f));
				}
			}
			if (this.Level20.texture == this._level20)
			{
				if (this.Level20.HitTest(Input.mousePosition))
				{
					if (LevelSelection.sound)
					{
						this.audio.PlayOneShot(this.audio_clip);
					}
					this.Level20.texture = this._level20_glow;
					base.StartCoroutine(this.LoadLevel20(0.5f));
				}
			}
		}
		// The back and sound buttons are tested in a separate block for the same click, so they
		// are checked even if a level button was hit in that frame.
		if (Input.GetMouseButtonDown(0))
		{
			if (this.Back_Bttn.HitTest(Input.mousePosition))
			{
				if (LevelSelection.sound)
				{
					this.audio.PlayOneShot(this.audio_clip);
				}
				// The back button has no lock or glow step; it goes through the same delayed
				// Preloader path as the level buttons, using Back_Screen.
				base.StartCoroutine(this.BackLevel(0.5f));
			}
			if (this.Sound_Bttn.HitTest(Input.mousePosition))
			{
				// Toggles the shared flag; this click plays no sound, whatever the flag's state.
				LevelSelection.sound = !LevelSelection.sound;
			}
		}
		// The sound button's texture is re-synced from the flag every frame, so a change to
		// LevelSelection.sound made anywhere shows here on the next frame.
		if (LevelSelection.sound)
		{
			this.Sound_Bttn.texture = this.Sound_on;
		}
		if (!LevelSelection.sound)
		{
			this.Sound_Bttn.texture = this.Sound_off;
		}
	}

	/// <summary>
	/// After the delay it writes the level 1 index to the static Preloader.level_int and then loads
	/// the preloader scene. The index is written first because static fields outlive the scene's
	/// objects, which the load replaces.
	/// </summary>
	public virtual System.Collections.IEnumerator LoadGamePlay(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_1;
		Application.LoadLevel(Preloader.preloader_int);
	}

	/// <summary>
	/// Same delayed path as the level loaders, with Back_Screen as the stored destination.
	/// </summary>
	public virtual System.Collections.IEnumerator BackLevel(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Back_Screen;
		Application.LoadLevel(Preloader.preloader_int);
	}

	/// <summary>
	/// LoadLevel2 to LoadLevel20 differ only in which Level_n field they write; Update starts each
	/// one right after its button's glow swap.
	/// </summary>
	public virtual System.Collections.IEnumerator LoadLevel2(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_2;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel3(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_3;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel4(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_4;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel5(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_5;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel6(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_6;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel7(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_7;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel8(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_8;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel9(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_9;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel10(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_10;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel11(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_11;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel12(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_12;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel13(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_13;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel14(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_14;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel15(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_15;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel16(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_16;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel17(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_17;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel18(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_18;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel19(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_19;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual System.Collections.IEnumerator LoadLevel20(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = this.Level_20;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public virtual void Main()
	{
	}
}
