/*
 * Copies Player_plane's world rotation onto this object every frame, overriding whatever its
 * parent applies.
 */
using System;
using UnityEngine;

[Serializable]
public class Arrow_parent : MonoBehaviour
{
	public Transform Player_plane;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		transform.rotation = Player_plane.rotation;
	}
	
	public virtual void Main() {
	}
	
}
