/*
 * Runs the lose screen. It counts frames and spawns a pop-up prefab from Resources on the
 * twentieth. A click on Play Again or Level Selection destroys that pop-up, plays a click sound if
 * sound is enabled, and loads a scene after half a second.
 */
using UnityEngine;
using System.Collections;

public class LoseScreen : MonoBehaviour {
	public GUITexture Playagain;
	public GUITexture Levelselection;
	public int _levelselection;
	public AudioClip audio_clip;
	public int tim;
	public  void  Start (){}

	public  void  Update (){
		tim++;
		// tim rises every frame and is tested for equality, so the pop-up is spawned once, on
		// frame 20.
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
			if (Levelselection.HitTest(Input.mousePosition))
			{
				Destroy(GameObject.Find("houseadpop(Clone)"));
				if (LevelSelection.sound == true)
					audio.PlayOneShot(audio_clip);
				StartCoroutine(LevelSelect(0.5f));
			}
		}
	}

	public IEnumerator  LoadGamePlay ( float time  ){
		yield return new WaitForSeconds(time);
		// Reloads the current build index, restarting the level.
		Application.LoadLevel(Application.loadedLevel);
	}

	public IEnumerator  LevelSelect ( float time  ){
		yield return new WaitForSeconds(time);
		// _levelselection is a scene build index set in the inspector.
		Application.LoadLevel(_levelselection);
	}

	public  void  Main (){}

}
