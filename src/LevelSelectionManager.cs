/*
 * Drives a level-selection screen in which each level button's material texture doubles as its
 * state: the normal _levelN texture means selectable, the _levelN_glow texture means selected, and
 * any other texture means locked. Start unlocks buttons from the saved progress in PlayerData.
 * Update raycasts clicks onto the buttons and, 0.5 s after a pick, writes the chosen level's
 * inspector value into the shared Preloader.level_int. The Play and Menu GUI textures then
 * additively load the Preloader.preloader_int scene. Play does so only once level_int is at least
 * 3, and the load field lets just one such load start.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class LevelSelectionManager : MonoBehaviour
{
	/// <summary>
	/// Level buttons whose renderer's mainTexture is both drawn and read as state. Update accepts a
	/// click only while a button shows its normal _levelN texture, and Start and UpdateLevelTexture
	/// unlock a button by assigning that texture.
	/// </summary>
	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;
	public GameObject Level9;
	public GameObject Level10;
	public GameObject Level11;
	public GameObject Level12;
	public GameObject Level13;
	public GameObject Level14;
	public GameObject Level15;
	public GameObject Level16;
	public GameObject Level17;
	public GameObject Level18;
	public GameObject Level19;
	public GameObject Level20;
	/// <summary>
	/// GUI texture swapped between _playButtonTexture and _playButtonGlowTexture, by ButtonBlinking
	/// while a level is picked and by NextLevelLoad just before the additive load.
	/// </summary>
	public GameObject playbutton;

	//LEVEL Texture
	public Texture _level1;
	public Texture _level2;
	public Texture _level3;
	public Texture _level4;
	public Texture _level5;
	public Texture _level6;
	public Texture _level7;
	public Texture _level8;
	public Texture _level9;
	public Texture _level10;
	public Texture _level11;
	public Texture _level12;
	public Texture _level13;
	public Texture _level14;
	public Texture _level15;
	public Texture _level16;
	public Texture _level17;
	public Texture _level18;
	public Texture _level19;
	public Texture _level20;
	//Play button
	public Texture _playButtonTexture;
	public Texture _playButtonGlowTexture;
	
	//LEVEL Texture Glow
	public Texture _level1_glow;
	public Texture _level2_glow;
	public Texture _level3_glow;
	public Texture _level4_glow;
	public Texture _level5_glow;
	public Texture _level6_glow;
	public Texture _level7_glow;
	public Texture _level8_glow;
	public Texture _level9_glow;
	public Texture _level10_glow;
	public Texture _level11_glow;
	public Texture _level12_glow;
	public Texture _level13_glow;
	public Texture _level14_glow;
	public Texture _level15_glow;
	public Texture _level16_glow;
	public Texture _level17_glow;
	public Texture _level18_glow;
	public Texture _level19_glow;
	public Texture _level20_glow;
		
	/// <summary>
	/// The one sound setting, LevelSelection.sound, under the name that LevelSlider and the level
	/// read. Awake sets it true each time this scene loads.
	/// </summary>
	public static bool sound { get { return LevelSelection.sound; } set { LevelSelection.sound = value; } }

	/// <summary>
	/// Written into Preloader.level_int only by BackLevel.
	/// </summary>
	public int Back_Screen;
	
	/// <summary>
	/// Inspector values that the matching load coroutine copies into Preloader.level_int after a
	/// level click. Within this class they are only compared against 3, by the Play gate in Update.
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
	public AudioClip audio_clip;

	/// <summary>
	/// Play and Menu buttons, hit-tested in screen coordinates against the mouse position rather
	/// than by raycast.
	/// </summary>
	public GUITexture nextButton, menuButton;
	
	/// <summary>
	/// Which play texture ButtonBlinking shows next: false means the glow comes next.
	/// </summary>
	private bool isBlinked;
	/// <summary>
	/// Stays false until the first ButtonBlinking call, which then keeps level clicks from starting
	/// another repeat.
	/// </summary>
	private bool blinkRunning;
	// The first Play or Menu load, so a second click adds no second preloader scene.
	private Coroutine load;
	
	public virtual void Awake ()
	{
		sound = true;
	}
	
    public virtual void Start()
    {
		// A saved level of 0 means no progress. Level 1 is made current and progress is seeded
		// with 3, the value at which only Level1 counts as unlocked.
		if(PlayerData.getLevel() == 0)
		{
			LevelManager.current_level = LEVEL.ONE;
			PlayerData.SetLevel(3);
		}
		else
		{
			int p_level = PlayerData.getLevel();

			// A saved value p unlocks button n when p is at least n + 2, so the loop starts at 4
			// (Level2) and leaves Level1 as placed in the scene. For example, p = 6 runs i = 4, 5,
			// 6 and unlocks Level2 to Level4. Values past 22 unlock nothing more.
			for(int i = 4; i <= p_level; i++)
			{
				if(i == 4)
					Level2.renderer.material.mainTexture = _level2;
				if(i == 5)
					Level3.renderer.material.mainTexture = _level3;
				if(i == 6)
					Level4.renderer.material.mainTexture = _level4;
				if(i == 7)
					Level5.renderer.material.mainTexture = _level5;
				if(i == 8)
					Level6.renderer.material.mainTexture = _level6;
				if(i == 9)
					Level7.renderer.material.mainTexture = _level7;
				if(i == 10)
					Level8.renderer.material.mainTexture = _level8;
				if(i == 11)
					Level9.renderer.material.mainTexture = _level9;
				if(i == 12)
					Level10.renderer.material.mainTexture = _level10;
				
				if(i == 13)
					Level11.renderer.material.mainTexture = _level11;
				if(i == 14)
					Level12.renderer.material.mainTexture = _level12;
				if(i == 15)
					Level13.renderer.material.mainTexture = _level13;
				if(i == 16)
					Level14.renderer.material.mainTexture = _level14;
				if(i == 17)
					Level15.renderer.material.mainTexture = _level15;
				if(i == 18)
					Level16.renderer.material.mainTexture = _level16;
				if(i == 19)
					Level17.renderer.material.mainTexture = _level17;
				if(i == 20)
					Level18.renderer.material.mainTexture = _level18;
				if(i == 21)
					Level19.renderer.material.mainTexture = _level19;
				if(i == 22)
					Level20.renderer.material.mainTexture = _level20;
			}
		}

		// Play starts in its plain texture; blinking only begins once a level is picked.
		playbutton.guiTexture.texture = _playButtonTexture;
		
		isBlinked = false;
		blinkRunning = false;
		
		// 2 is below the Play threshold of 3, so a Play click loads nothing until a value of at
		// least 3 has been written, as a level coroutine may do.
		Preloader.level_int = 2;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The hit is matched by GameObject name, so the scene's colliders must be named
            // Level1Button to Level20Button. The texture test reads the LevelN field, not the hit
            // object, so locked and already-glowing buttons ignore the click.
            Ray r = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast (r, out hit))
            {
                if (hit.transform.gameObject.name == "Level1Button" && Level1.renderer.material.mainTexture == _level1)
                {
					if (sound)
						audio.PlayOneShot(audio_clip);

					// The reset must come before the glow is set, or it would overwrite the new
					// glow on an unlocked button. It also clears the glow left on a previously
					// picked level.
					UpdateLevelTexture();
					Level1.renderer.material.mainTexture = _level1_glow;

					// blinkRunning turns true only when ButtonBlinking first runs 0.5 s later.
					// From then on, later picks reuse the running repeat instead of adding one.
					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					Debug.Log("----- Level 1 ---- "); 
					// This coroutine is not stored in load, so picking two levels within 0.5 s
					// runs both writes, and the one that finishes last sets level_int.
					StartCoroutine(LoadGamePlay(0.5f));
                }
			
				if (hit.transform.gameObject.name == "Level2Button" && Level2.renderer.material.mainTexture == _level2)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					Debug.Log("----- Level 2 ---- ");

					UpdateLevelTexture();
					Level2.renderer.material.mainTexture = _level2_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel2(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level3Button" && Level3.renderer.material.mainTexture == _level3)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level3.renderer.material.mainTexture = _level3_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);
										
					StartCoroutine(LoadLevel3(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level4Button" && Level4.renderer.material.mainTexture == _level4)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);
					
					UpdateLevelTexture();
					Level4.renderer.material.mainTexture = _level4_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel4(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level5Button" && Level5.renderer.material.mainTexture == _level5)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);
					
					UpdateLevelTexture();
					Level5.renderer.material.mainTexture = _level5_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel5(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level6Button" && Level6.renderer.material.mainTexture == _level6)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level6.renderer.material.mainTexture = _level6_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);
										
					StartCoroutine(LoadLevel6(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level7Button" && Level7.renderer.material.mainTexture == _level7)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level7.renderer.material.mainTexture = _level7_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);						
					StartCoroutine(LoadLevel7(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level8Button" && Level8.renderer.material.mainTexture == _level8)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level8.renderer.material.mainTexture = _level8_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);
										
					StartCoroutine(LoadLevel8(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level9Button" && Level9.renderer.material.mainTexture == _level9)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);
					
					UpdateLevelTexture();
					Level9.renderer.material.mainTexture = _level9_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);
										
					StartCoroutine(LoadLevel9(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level10Button" && Level10.renderer.material.mainTexture == _level10)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level10.renderer.material.mainTexture = _level10_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);
										
					StartCoroutine(LoadLevel10(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level11Button" && Level11.renderer.material.mainTexture == _level11)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level11.renderer.material.mainTexture = _level11_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel11(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level12Button" && Level12.renderer.material.mainTexture == _level12)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level12.renderer.material.mainTexture = _level12_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel12(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level13Button" && Level13.renderer.material.mainTexture == _level13)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level13.renderer.material.mainTexture = _level13_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel13(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level14Button" && Level14.renderer.material.mainTexture == _level14)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level14.renderer.material.mainTexture = _level14_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel14(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level15Button" && Level15.renderer.material.mainTexture == _level15)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level15.renderer.material.mainTexture = _level15_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);
										
					StartCoroutine(LoadLevel15(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level16Button" && Level16.renderer.material.mainTexture == _level16)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);
					
					UpdateLevelTexture();
					Level16.renderer.material.mainTexture = _level16_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel16(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level17Button" && Level17.renderer.material.mainTexture == _level17)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);
					
					UpdateLevelTexture();
					Level17.renderer.material.mainTexture = _level17_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel17(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level18Button" && Level18.renderer.material.mainTexture == _level18)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level18.renderer.material.mainTexture = _level18_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);
										
					StartCoroutine(LoadLevel18(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level19Button" && Level19.renderer.material.mainTexture == _level19)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);
					
					UpdateLevelTexture();
					Level19.renderer.material.mainTexture = _level19_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);
										
					StartCoroutine(LoadLevel19(0.5f));
				}
				
				if (hit.transform.gameObject.name == "Level20Button" && Level20.renderer.material.mainTexture == _level20)
				{
					if (sound)
						audio.PlayOneShot(audio_clip);

					UpdateLevelTexture();
					Level20.renderer.material.mainTexture = _level20_glow;

					if(!blinkRunning)
						InvokeRepeating("ButtonBlinking",0.5f,0.5f);

					StartCoroutine(LoadLevel20(0.5f));
				}
			}
        }

		// Checked in the same frame as the raycast above, so one click can both pick a level and
		// hit a GUI texture.
		if (Input.GetMouseButtonDown(0))
		{
			if (nextButton.HitTest(Input.mousePosition))
			{
				// Blinking stops on any Play click, even when no load starts. The play texture
				// keeps whichever state the last blink left until NextLevelLoad sets the glow.
				CancelInvoke("ButtonBlinking");

				if (sound)
					audio.PlayOneShot(audio_clip);
				
				// load is never cleared once assigned. After the first Play or Menu load starts,
				// every later click in this scene starts nothing.
				if(Preloader.level_int >= 3 && load == null)
					load = StartCoroutine(NextLevelLoad(0.5f));
			}	
			
			if (menuButton.HitTest(Input.mousePosition))
			{
				if (sound)
					audio.PlayOneShot(audio_clip);
				
				// Menu is gated only on load, not on level_int, so it works before any level has
				// been picked.
				if(load == null)
					load = StartCoroutine(PreviousScene(0.5f));
			}
		}
    }

	/// <summary>
	/// Restores the normal texture on every unlocked button, including Level1 from value 3, which
	/// clears any glow. Below 3 nothing changes. For example, a saved value of 5 runs i = 3, 4, 5
	/// and resets Level1 to Level3.
	/// </summary>
	public virtual void UpdateLevelTexture()
	{	
		if(PlayerData.getLevel() >= 3)
		{
			int p_level = PlayerData.getLevel();
			for(int i = 3; i <= p_level; i++)
			{
				if(i == 3)
					Level1.renderer.material.mainTexture = _level1;
				if(i == 4)
					Level2.renderer.material.mainTexture = _level2;
				if(i == 5)
					Level3.renderer.material.mainTexture = _level3;
				if(i == 6)
					Level4.renderer.material.mainTexture = _level4;
				if(i == 7)
					Level5.renderer.material.mainTexture = _level5;
				if(i == 8)
					Level6.renderer.material.mainTexture = _level6;
				if(i == 9)
					Level7.renderer.material.mainTexture = _level7;
				if(i == 10)
					Level8.renderer.material.mainTexture = _level8;
				if(i == 11)
					Level9.renderer.material.mainTexture = _level9;
				if(i == 12)
					Level10.renderer.material.mainTexture = _level10;
				
				if(i == 13)
					Level11.renderer.material.mainTexture = _level11;
				if(i == 14)
					Level12.renderer.material.mainTexture = _level12;
				if(i == 15)
					Level13.renderer.material.mainTexture = _level13;
				if(i == 16)
					Level14.renderer.material.mainTexture = _level14;
				if(i == 17)
					Level15.renderer.material.mainTexture = _level15;
				if(i == 18)
					Level16.renderer.material.mainTexture = _level16;
				if(i == 19)
					Level17.renderer.material.mainTexture = _level17;
				if(i == 20)
					Level18.renderer.material.mainTexture = _level18;
				if(i == 21)
					Level19.renderer.material.mainTexture = _level19;
				if(i == 22)
					Level20.renderer.material.mainTexture = _level20;
			}
		}
	}
	
	/// <summary>
	/// Each load coroutine waits time seconds and then only writes an inspector value into
	/// Preloader.level_int. No scene loads here; the Play button does that. This one serves Level1
	/// with Level_1.
	/// </summary>
	public virtual IEnumerator LoadGamePlay(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_1;		
	}
	
	/// <summary>
	/// Same delayed write, using Back_Screen.
	/// </summary>
	public virtual IEnumerator BackLevel(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Back_Screen;
	}
	
	/// <summary>
	/// LoadLevel2 to LoadLevel20 follow the same pattern, each writing its own Level_N.
	/// </summary>
	public virtual IEnumerator LoadLevel2(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_2;		
	}
	
	public virtual IEnumerator LoadLevel3(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_3;		
	}
	
	public virtual IEnumerator LoadLevel4(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_4;		
	}
	
	public virtual IEnumerator LoadLevel5(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_5;		
	}
	
	public virtual IEnumerator LoadLevel6(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_6;		
	}
	
	public virtual IEnumerator LoadLevel7(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_7;		
	}
	
	public virtual IEnumerator LoadLevel8(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_8;		
	}
	
	public virtual IEnumerator LoadLevel9(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_9;		
	}
	
	public virtual IEnumerator LoadLevel10(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_10;		
	}
	
	public virtual IEnumerator LoadLevel11(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_11;		
	}
	
	public virtual IEnumerator LoadLevel12(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_12;		
	}
	
	public virtual IEnumerator LoadLevel13(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_13;		
	}
	
	public virtual IEnumerator LoadLevel14(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_14;		
	}
	
	public virtual IEnumerator LoadLevel15(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_15;		
	}
	
	public virtual IEnumerator LoadLevel16(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_16;		
	}
	
	public virtual IEnumerator LoadLevel17(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_17;		
	}
	
	public virtual IEnumerator LoadLevel18(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_18;		
	}
	
	public virtual IEnumerator LoadLevel19(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_19;		
	}
	
	public virtual IEnumerator LoadLevel20(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_20;		
	}
	
	/// <summary>
	/// The chosen level is not passed here. The scene loaded is Preloader.preloader_int, added to
	/// the current one, and the choice stays in Preloader.level_int. The glow set first stays
	/// visible because blinking was cancelled on the Play click.
	/// </summary>
	public virtual IEnumerator NextLevelLoad(float time)
	{
		yield return new WaitForSeconds(time);

		playbutton.guiTexture.texture = _playButtonGlowTexture;
		Debug.Log("Load Level : " + Preloader.preloader_int);
		// The additive load keeps this scene's objects and adds the preloader scene on top.
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	/// <summary>
	/// Writes 1 into Preloader.level_int instead of a level value, then adds the same preloader_int
	/// scene as Play.
	/// </summary>
	public virtual IEnumerator PreviousScene(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = 1;
		Application.LoadLevelAdditive(Preloader.preloader_int);	
	}

	/// <summary>
	/// Each call swaps the play button between glow and plain. Run by InvokeRepeating at 0.5 s and
	/// every 0.5 s after, it gives one swap per half second until CancelInvoke on Play.
	/// </summary>
	public virtual void ButtonBlinking()
	{
		blinkRunning = true;

		if(!isBlinked)
		{
			playbutton.guiTexture.texture = _playButtonGlowTexture;
			isBlinked = true;
		}
		else if(isBlinked)
		{
			playbutton.guiTexture.texture = _playButtonTexture;
			isBlinked = false;
		}			
	}
}
