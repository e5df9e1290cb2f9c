using UnityEngine;
using System.Threading;

public class Threading : MonoBehaviour {
	public int goalFPS;
	private int millisecondsToWait;
	public Threading (){
		goalFPS = 60;
	}

	public  void  Update (){
		// Positive when the frame finished faster than the 60 FPS budget.
		float timeOfWait = 1.0F / goalFPS - Time.deltaTime;
		// The sleep adapts by one millisecond per frame instead of jumping to the exact gap.
		if (timeOfWait <= 0)
			millisecondsToWait -= 1;
		else
			millisecondsToWait += 1;
		// The counter is clamped to 0..16.67 ms at 60 FPS, so it never winds past either end.
		millisecondsToWait = (int)Mathf.Clamp(millisecondsToWait, 0F, 1.0F / goalFPS * 1000);
		Thread.Sleep(millisecondsToWait);
	}

	public  void  Main (){}

}
