/*
 * Waits for a click that raycasts from the UICamera onto a collider named SplashTab. Half a second
 * later it stores Next_Screen in Preloader.level_int and loads the preloader scene.
 */
using UnityEngine;
using System.Collections;

public class SPlashScreen : MonoBehaviour {
	public GUITexture Splash_screen;
	public int Next_Screen;
	public AudioSource audio_source;
	public AudioClip audio_clip;
	public  void  Awake (){}

	public  void  Start (){
		// The click sound source is attached to the main camera's object and does not play on
		// awake.
		audio_source = (AudioSource) Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource));
		audio_source.clip = audio_clip;
		audio_source.playOnAwake = false;
	}

	public  void  Update (){
		Camera cam = GameObject.Find("UICamera").camera;
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		if (Input.GetMouseButtonDown(0)
		){
			if ( Physics.Raycast( ray, out hit )){
				Debug.Log(hit.transform.name);
				if (hit.transform.name == "SplashTab")
					StartCoroutine(LoadGamePlay(0.5f));
			}
		}
	}

	public IEnumerator  LoadGamePlay ( float time  ){
		yield return new WaitForSeconds(time);
		// The static is set before LoadLevel; static fields keep their values across scene loads.
		Preloader.level_int = Next_Screen;
		Application.LoadLevel(Preloader.preloader_int);
	}

	public  void  Main (){}

}
