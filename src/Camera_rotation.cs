/*
 * Orbits this camera around target with touch drags while TouchControl.controle_active is false.
 * Horizontal drags add to the yaw x. Vertical drags change the pitch y, which is clamped between
 * yMinLimit and yMaxLimit. The camera is then placed distance units behind target along the
 * resulting rotation.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class Camera_rotation : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	public int yMinLimit = -20;
	public int yMaxLimit = 80;
	private float x;
	private float y;
	public int xsign = 1;
	
	public virtual void Start() {
	}
	
	public virtual void LateUpdate() {
		if (!TouchControl.controle_active) {
			var cameraUp = transform.TransformDirection(Vector3.up);
			var targetUp = target.transform.TransformDirection(Vector3.up);
			// When the camera is upside down relative to target, horizontal drags are inverted so
			// the view still turns the way the finger moves.
			if (!(Vector3.Dot(cameraUp, targetUp) >= 0)) {
				xsign = -1;
			} else {
				xsign = 1;
			}
			var touches = Input.touches;
			var i = 0;
			// Every moving touch adds its own delta, so two fingers moving together turn the
			// camera twice as far.
			while (i < touches.Length) {
				if (touches[i].phase == TouchPhase.Moved && touches[i].phase != TouchPhase.Began && touches[i].phase != TouchPhase.Stationary) {
					x += xsign * touches[i].deltaPosition.x * xSpeed * 0.02f;
					y -= touches[i].deltaPosition.y * ySpeed * 0.02f;
					y = ClampAngle(y, yMinLimit, yMaxLimit);
					// Yaw is offset by the root's heading, so the orbit turns with the root
					// object.
					var rotation = Quaternion.Euler(y, x + transform.root.eulerAngles.y, 0);
					var position = rotation * new Vector3(0, 0, -distance) + target.position;
					transform.rotation = rotation;
					transform.position = position;
				}
				i++;
			}
		}
	}
	
	/// <summary>
	/// Wraps the angle by at most one turn, then clamps it: 370 becomes 10, while -400 becomes -40
	/// and then clamps to -20 with the default limits.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) {
		if (angle < -360) {
			angle += 360;
		}
		if (angle > 360) {
			angle -= 360;
		}
		return Mathf.Clamp(angle, min, max);
	}
	
	public virtual void Main() {
	}
	
}
