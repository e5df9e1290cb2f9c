/*
 * When a click lands on the assigned GUI texture, logs a message and swaps in the hello texture.
 */
using UnityEngine;

public class Test : MonoBehaviour {
	public Texture hello;
	public GUITexture hi;
	public  void  Start (){}

	public  void  Update (){
		if(Input.GetMouseButtonDown(0)){
			if(hi.HitTest(Input.mousePosition)){
				Debug.Log("hhghdh");
				hi.texture = hello;
			}
		}
	}

	public  void  Main (){}

}
