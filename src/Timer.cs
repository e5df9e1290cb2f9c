/*
 * Shows elapsed level time as minutes:seconds:hundredths in this object's TextMesh while the game
 * is not paused and time has not run out. It sets the static timeup once the limit for the loaded
 * scene is reached.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	public int minutes;
	public int seconds;
	public float miliseconds;
	public TextMesh timer;
	public static bool timeup;
	public  void  Start (){
		timer = (TextMesh) GetComponent(typeof(TextMesh));
		timeup = false;
	}

	public  void  Update (){
		if (!(timeup) & PauseScript.isPaused == false)
		{
			Clock();
		}
		else
			if (!(timeup) & PauseScript.isPaused == true)
		{
			// While paused the clock neither advances nor shows.
			timer.text="";
		}
		// Scenes below build index 18 get a two-minute limit; later ones get four minutes.
		if (Application.loadedLevel < 18)
		{
			if (minutes >= 2)
			{
				timeup = true;
			}
			else
			{
				timeup = false;
			}
		}
		if (Application.loadedLevel >= 18)
		{
			if (minutes >= 4)
			{
				timeup = true;
			}
			else
			{
				timeup = false;
			}
		}
	}

	public  void  Clock (){
		// miliseconds counts hundredths. At 99 or more it rolls into a second, and a roll past
		// second 59 becomes a minute.
		if (!(miliseconds < 99))
		{
			if (seconds >= 59)
			{
				minutes ++;
				seconds = 0;
			}
			else
				if (seconds >= 0)
			{
				seconds ++;
			}
			miliseconds = 0;
		}
		miliseconds += (Time.deltaTime * 100);
		int miliTimer = (int)miliseconds;
		timer.text = "" + minutes + ":" + seconds + ":" + miliTimer;
	}

	public  void  Main (){}
}
