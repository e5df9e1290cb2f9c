/*
 * Shows the tap image on this object's GUI texture while the mouse is held on it, and puts the
 * original image back on release.
 */
using UnityEngine;

public class MouseDown : MonoBehaviour {
	public Texture originalTexture;
	public Texture tapTexture;
	public  void  OnMouseDown (){
		((GUITexture) transform.GetComponent(typeof(GUITexture))).texture =  tapTexture;
	}

	public  void  OnMouseUp (){
		((GUITexture) transform.GetComponent(typeof(GUITexture))).texture =  originalTexture;
	}

	public  void  Main (){}

}
