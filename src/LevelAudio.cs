/*
 * At start, adds two new audio sources to this object and gives the background clip to its audio
 * component.
 */
using UnityEngine;

public class LevelAudio : MonoBehaviour {
	public AudioSource audio_source;
	public AudioSource audio_source1;
	public AudioClip bg_clip;
	public AudioClip start_clip;
	public AudioClip car_crash_clip;
	public  void  Start (){
		audio_source= (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		audio_source1 = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		// Only the clip is assigned here; nothing in this method starts playback.
		audio_source.audio.clip = bg_clip;
	}

	public  void  Update (){}

	public  void  Main (){}

}
