/*
 * Scales this object in Start so it covers exactly the area the orthographic camera sees, at twice
 * orthographicSize high and that height times aspect wide.
 */
using System;
using UnityEngine;

[Serializable()]
public class LevelBackground : MonoBehaviour
{
	public Camera thisCamera;

	public virtual void Start()
	{
		float height = 2 * this.thisCamera.orthographicSize;
		float width = height * this.thisCamera.aspect;
		Vector3 localScale = this.transform.localScale;
		localScale.x = width;
		localScale.y = height;
		this.transform.localScale = localScale;
	}

	public virtual void Main()
	{
	}
}
