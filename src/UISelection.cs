/*
 * Handles the accept and back buttons. A click plays the click sound and, after 0.5 s, stores the
 * chosen scene in Preloader.level_int and loads the preloader scene additively.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class UISelection : MonoBehaviour
{
	public GUITexture accept;
	public GUITexture back;
	public AudioClip audio_clip;
	public int gamelevel;
	public int backlevel;
	// The first accept or back load, so a second tap adds no second preloader scene.
	private Coroutine load;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (Input.GetMouseButtonDown(0)) {
			// Accept is tested first, so a click over both buttons counts as accept.
			if (accept.HitTest(Input.mousePosition)) {
				Debug.Log("Hello");
				audio.PlayOneShot(audio_clip);
				if (load == null)
					load = StartCoroutine(LoadGamePlay(0.5f));
			} else if (back.HitTest(Input.mousePosition)) {
				audio.PlayOneShot(audio_clip);
				if (load == null)
					load = StartCoroutine(LoadBackLevel(0.5f));
			}
		}
	}
	
	public virtual IEnumerator LoadGamePlay(float time) {
		yield return new WaitForSeconds(time);
		// This is set before loading so that the preloader scene can read the target level.
		Preloader.level_int = gamelevel;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	public virtual IEnumerator LoadBackLevel(float time) {
		yield return new WaitForSeconds(time);
		Preloader.level_int = backlevel;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	public virtual void Main() {
	}
	
}
