/*
 * Time-up screen buttons: a click over Playagain reloads the current scene, and a click over Menu
 * loads scene 1. Each waits 0.5 s, and each plays the click sound when LevelSelectionManager.sound
 * is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class TimeUpScreen : MonoBehaviour
{
	public GUITexture Playagain ;
	public GUITexture Menu ;
	public int _levelselection  = 0;
	public AudioClip audio_clip ;
	
	public virtual void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(this.Playagain.HitTest(Input.mousePosition))
			{
				if(LevelSelectionManager.sound == true) this.audio.PlayOneShot(this.audio_clip) ;
				StartCoroutine(this.LoadGamePlay(0.5f));
			}
			
			if(this.Menu.HitTest(Input.mousePosition))
			{
				if(LevelSelectionManager.sound == true) this.audio.PlayOneShot(this.audio_clip) ;
				StartCoroutine(this.GoToMenu(0.5f));
			}
		}
	}
	
	public virtual IEnumerator LoadGamePlay  (float time) 
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Loads the scene index held in _levelselection after the given delay.
	/// </summary>
	public virtual IEnumerator LevelSelect  (float time) 
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(this._levelselection);
	}
	
	public virtual IEnumerator GoToMenu  (float time) 
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(1);
	}

}
