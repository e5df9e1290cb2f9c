/*
 * Points Arrow at targetGameObject each frame by aiming this object at it, turning it -90° about
 * local Y, and copying the result to Arrow.
 */
using System;
using UnityEngine;

[Serializable]
public class DirectionalArrow : MonoBehaviour
{
	public GameObject targetGameObject;
	public Transform Arrow;
	
	public virtual void Update() {
		transform.LookAt(targetGameObject.transform);
		transform.Rotate(new Vector3(0, -90, 0));
		Arrow.rotation = transform.rotation;
	}
	
	public virtual void Main() {
	}
	
}
