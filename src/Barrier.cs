/*
 * Swings this object back and forth forever: it waits 5 s, rotates -90° about local X over 5 s,
 * holds for 4 s, then rotates +90° back over 5 s.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Barrier : MonoBehaviour
{
	public float y_offset;
	
	public virtual IEnumerator Start() {
		while (true) {
			yield return new WaitForSeconds(5);
			yield return StartCoroutine(RotateDoor(new Vector3(-90,0,0), 5.0f));
			yield return new WaitForSeconds(4);
			yield return StartCoroutine(RotateDoor(new Vector3(90,0,0), 5.0f));
		}
	}
	
	public virtual IEnumerator RotateDoor(Vector3 rotate, float time) {
		var initialRot = transform.localRotation;
		// The target is relative to the current local rotation, so each call adds to wherever the
		// previous one ended.
		var targetRot = transform.localRotation * Quaternion.Euler(rotate);
		float t = 0;
		while (t < 1.0f) {
			transform.localRotation = Quaternion.Slerp(initialRot, targetRot, t);
			t += Time.deltaTime / time;
			yield return null;
		}
		// The last Slerp used a t below 1, so this lands exactly on the target.
		transform.localRotation = targetRot;
	}
	
	public virtual void Main() {
	}
	
}
