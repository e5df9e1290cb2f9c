/*
 * Plays a flipbook loading animation and then opens the scene in Preloader.level_int once its
 * stream progress reaches 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Preloader : MonoBehaviour
{
	public GUITexture loading_gui_texture ;
	public Texture[] texture ;
	public float process_count = 0.0f;
	[NonSerialized]
	public static int level_int;
	[NonSerialized]
	public static int preloader_int = 23;
	public float percentageLoaded = 0.0f;
	public float playRate = 0.0f;
	public float framePointer = 0.0f;
	public float timer = 0.0f;

	public virtual void Start () 
	{
		this.process_count = 0;
	}
	
	public virtual void Update () 
	{
		this.TextureAnimation();
	}

	public virtual void TextureAnimation ()
	{
		// The timer counts frames, not seconds; with playRate 3 a new texture shows on every third
		// frame.
		this.timer += 1;
		if(this.timer >= this.playRate)
		{
			if(this.framePointer < this.texture.Length)
			{
				this.loading_gui_texture.texture = this.texture[(int)this.framePointer];
				this.framePointer += 1;
				if(this.framePointer == this.texture.Length)
				{
					this.process_count += 1;
					// After three full passes through the textures, each later pass checks
					// progress: at 1 it loads the level, otherwise it records the percentage. With
					// an empty array nothing shows and no load happens.
					if(this.process_count >= 3)
					{
						if(Application.GetStreamProgressForLevel(Preloader.level_int) == 1)
						{
							Application.LoadLevel(Preloader.level_int);
						}
						else
						{
							this.percentageLoaded = Application.GetStreamProgressForLevel(Preloader.level_int) * 100;
						}
					}
					
					this.framePointer = 0;
				}
				
				this.timer = 0;
			}
		}
	}
}
