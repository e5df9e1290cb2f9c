/*
 * Runs the win screen. On frame 20 it spawns the pop-up prefab from Resources. A click on Play
 * Again or Next Level destroys that pop-up, plays a click sound if sound is enabled, and after
 * half a second reloads this scene or loads the next build index.
 */
using UnityEngine;
using System.Collections;

public class WinScreen : MonoBehaviour {
	public GUITexture Playagain;
	public GUITexture NextLevel;
	public int level;
	public AudioClip audio_clip;
	public int tim;
	public  void  Start (){
// Stores the current build index so Next Level can load the one after it; for example, scene 5
// leads to scene 6.
level = Application.loadedLevel;
	}

	public  void  Update (){
		// tim rises every frame and is tested for equality, so the pop-up is spawned once.
		tim++;
		if (tim == 20)
			Instantiate(Resources.Load("houseadpop"));
		if (Input.GetMouseButtonDown(0))
		{
			if (Playagain.HitTest(Input.mousePosition))
			{
				// The spawned pop-up is found by its clone name.
				Destroy(GameObject.Find("houseadpop(Clone)"));
				if (LevelSelection.sound == true)
					audio.PlayOneShot(audio_clip);
				StartCoroutine(LoadGamePlay(0.5f));
			}
			if (NextLevel.HitTest(Input.mousePosition))
			{
				Destroy(GameObject.Find("houseadpop(Clone)"));
				if (LevelSelection.sound == true)
					audio.PlayOneShot(audio_clip);
				StartCoroutine(NextLevelSelect(0.5f));
			}
		}
	}

	public IEnumerator  LoadGamePlay ( float time  ){
		yield return new WaitForSeconds(time);
		Application.LoadLevel(Application.loadedLevel);
	}

	public IEnumerator  NextLevelSelect ( float time  ){
		yield return new WaitForSeconds(time);
		// No upper bound is checked, so the next index must exist in the build settings.
		Application.LoadLevel(level + 1);
	}

	public  void  Main (){}

}
