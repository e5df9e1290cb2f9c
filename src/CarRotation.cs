/*
 * Spins this object about its local up axis at rotation_speed degrees per second, independent of
 * frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class CarRotation : MonoBehaviour
{
	public float rotation_speed;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		transform.Rotate(Vector3.up * rotation_speed * Time.deltaTime);
	}
	
	public virtual void Main() {
	}
	
}
