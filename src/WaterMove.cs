/*
 * Scrolls the main texture offset by time times MoveInX and MoveInY; e.g. after 10 s at 0.05 the x
 * offset is 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class WaterMove : MonoBehaviour
{
	public float MoveInX  = 0.05f;
	public float MoveInY  = 0;
	
	public virtual void Update () 
	{
		float x = Time.time * this.MoveInX ;
		float y = Time.time * this.MoveInY ;
		this.renderer.material.SetTextureOffset("_MainTex", new Vector2(x,y));
	}

}
