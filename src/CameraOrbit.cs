/*
 * Rotates this object from single-finger drags inside a central screen box, pitching with vertical
 * movement and yawing with horizontal movement.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraOrbit : MonoBehaviour
{
	private float h;
	private float v;
	private float horizontalSpeed = 2.0f;
	private float verticalSpeed = 2.0f;
	
	public virtual void Update() {
		if (Input.touchCount == 1) {
			var touch = Input.GetTouch(0);
			var touch_position = Input.GetTouch(0).position;
			// The box is in pixels. On a 1024-wide screen, x must lie between 256 and 640 (integer
			// width/4, then times 2.5), and y must lie in the middle half of the height.
			if (!(touch_position.x <= Screen.width / 4) && !(touch_position.x >= Screen.width / 4 * 2.5f) && !(touch_position.y <= Screen.height / 4) && !(touch_position.y >= Screen.height / 4 * 3) && touch.phase == TouchPhase.Moved) {
				var yaw = verticalSpeed * touch.deltaPosition.x;
				var pitch = horizontalSpeed * touch.deltaPosition.y;
				transform.Rotate(pitch, 0, 0);
				transform.Rotate(0, yaw, 0);
			}
		}
	}
	
	public virtual void Main() {
	}
	
}
