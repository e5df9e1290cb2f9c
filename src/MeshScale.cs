/*
 * Scales this object once at start to cover an orthographic camera's view: height is twice
 * orthographicSize, and width follows the screen aspect.
 */
using System;
using UnityEngine;

[Serializable]
public class MeshScale : MonoBehaviour
{
	public Camera myCamera;
	
    public virtual void Start()
    {
		float height = myCamera.orthographicSize * 2;
		float width = height * Screen.width / Screen.height;
		
		transform.localScale = new Vector3(width,height, 0.01f);
    }
}
