/*
 * Stretches the assigned GUI texture's pixel inset at startup so it covers the whole screen.
 */
using UnityEngine;

public class Fullscreen : MonoBehaviour {
	public GUITexture backend_texture;
	public  void  Start (){
		backend_texture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}

	public  void  Update (){}

	public  void  Main (){}

}
