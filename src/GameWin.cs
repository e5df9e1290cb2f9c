using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameWin : MonoBehaviour {

 
	public GUITexture Playagain;
	public AudioClip audio_clip;
	public int tim;
	

	// Use this for initialization
	public virtual void Start () {
	
	}
	

	// Update is called once per frame
	public virtual void Update () {
		
		tim++;
		
		// tim counts frames, so the pop-up appears once on the twentieth Update; its timing
		// depends on frame rate, not seconds.
		if(tim==20)
		Instantiate(Resources.Load("houseadpop"));
		if(Input.GetMouseButtonDown (0)&& Playagain.HitTest(Input.mousePosition))
		{
			
			// Instantiate names the pop-up's copy "houseadpop(Clone)".
			Destroy(GameObject.Find("houseadpop(Clone)"));
			if(LevelSelection.sound)
			audio.PlayOneShot(audio_clip);
		StartCoroutine(LoadGamePlay(0.5f));
		}
		
	}

	// Load first level
public	virtual IEnumerator LoadGamePlay(float time)
	{
		
		yield return new WaitForSeconds(time);
		Application.LoadLevel(0);

	}

	public virtual void Main () {
	}
}
