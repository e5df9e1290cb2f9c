/*
 * Win-screen buttons: a left click over MenuButton or PlayAgain plays the click sound when
 * LevelSelection.sound is set. After half a second it then loads scene 0 or reloads the current
 * scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class GameWin2 : MonoBehaviour
{
	public GUITexture MenuButton ;
	public GUITexture PlayAgain ;
	public AudioClip audio_clip ;

	public virtual void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(this.MenuButton.HitTest(Input.mousePosition))
			{
				if(LevelSelection.sound == true) this.audio.PlayOneShot(this.audio_clip) ;
				// The delay gives the click sound time to play before the scene is replaced.
				StartCoroutine(this.LoadGamePlay(0.5f));
			}
			
			if(this.PlayAgain.HitTest(Input.mousePosition))
			{
				if(LevelSelection.sound == true) this.audio.PlayOneShot(this.audio_clip) ;
				StartCoroutine(this.LoadGameAgain(0.5f));
			}
		}
	}
	
	public virtual IEnumerator LoadGamePlay  (float time) 
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(0);
	}
	
	public virtual IEnumerator LoadGameAgain  (float time) 
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(Application.loadedLevel);
	}

}
