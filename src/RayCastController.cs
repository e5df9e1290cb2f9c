/*
 * Raycasts every touch each frame from the assigned camera and turns hits on named throttle
 * colliders into static flags that other scripts read. A touch that begins on a FWD, REV or stop
 * collider leaves only that collider's flag set. A held touch on any named control sets
 * TouchControl.wheelControlActive, and a held touch on another collider clears it along with every
 * flag. After the touches are handled, the Arrow is turned to match Car_Controller.currentspeed.
 */
using UnityEngine;

public class RayCastController : MonoBehaviour {
	/// <summary>
	/// After a Began touch on one of the seven button colliders, only that button's flag is true;
	/// Start makes stop the first choice.
	/// </summary>
	public static bool stop_button;
	public static bool FWD_Slow_button;
	public static bool FWD_Half_button;
	public static bool FWD_Full_button;
	public static bool REV_Slow_button;
	public static bool REV_Half_button;
	public static bool REV_Full_button;
	public Camera cam1;
	public Transform Arrow;
	public Rigidbody boat;
	/// <summary>
	/// Label of the last branch taken, starting as "No Hit".
	/// </summary>
	string rayText;

		public RayCastController ()
	{
		this.rayText = "No Hit";
	}

	public  void  Awake (){
		// Lets several fingers press controls at the same time.
		Input.multiTouchEnabled = true;
	}

	public  void  Start (){
		stop_button = true;
		FWD_Slow_button = false;
		FWD_Half_button = false;
		FWD_Full_button = false;
		REV_Slow_button = false;
		REV_Half_button = false;
		REV_Full_button = false;
	}

	public  void  Update (){
		int i = 0;
		Touch[] myTouches= Input.touches;
		while (i < myTouches.Length)
		{
			Ray ray= cam1.camera.ScreenPointToRay(myTouches[i].position);
			var hit = new RaycastHit();
			// Only colliders within 10 world units of the camera count; a touch that misses leaves
			// every flag unchanged.
			if (Physics.Raycast(ray, out hit, 10))
			{
				if (myTouches[i].phase == TouchPhase.Began || myTouches[i].phase == TouchPhase.Moved || myTouches[i].phase == TouchPhase.Stationary)
				{
					// Any named control, including the wheel, keeps wheelControlActive set while a
					// finger is held on it.
					if (hit.collider.name == "FWD_Full" || hit.collider.name == "FWD_Half" || hit.collider.name == "FWD_Slow" || hit.collider.name == "stop" || hit.collider.name == "wheel_controller" || hit.collider.name == "stop" || hit.collider.name == "REV_Slow" || hit.collider.name == "REV_Half" || hit.collider.name == "REV_Full"){
						TouchControl.wheelControlActive = true;
					}
						else
						if (myTouches[i].phase == TouchPhase.Ended || myTouches[i].phase == TouchPhase.Canceled){
							TouchControl.wheelControlActive = false;
							rayText = "NONE_touch_End";
							FWD_Slow_button = false;
							FWD_Half_button = false;
							FWD_Full_button = false;
							stop_button = false;
							REV_Slow_button = false;
							REV_Half_button = false;
							REV_Full_button = false;
						}
							else
							{
								TouchControl.wheelControlActive = false;
								rayText = "NONE_Else";
								FWD_Slow_button = false;
								FWD_Half_button = false;
								FWD_Full_button = false;
								stop_button = false;
								REV_Slow_button = false;
								REV_Half_button = false;
								REV_Full_button = false;
							}
				}
				else{
					// A hit whose phase is Ended or Canceled clears only the wheel flag; the
					// button flags stay as they were, so the last chosen speed is kept.
					TouchControl.wheelControlActive = false;
					rayText = "NONE_BIgElse";
				}
				// A button is chosen only on Began, so sliding a held finger onto another button
				// does not change the choice.
				if (myTouches[i].phase == TouchPhase.Began){
					if (hit.collider.name == "FWD_Slow")
					{
						rayText = "Forward_Slow";
						FWD_Slow_button = true;
						FWD_Half_button = false;
						FWD_Full_button = false;
						stop_button = false;
						REV_Slow_button = false;
						REV_Half_button = false;
						REV_Full_button = false;
					}
					if (hit.collider.name == "FWD_Half")
					{
						rayText = "Forward_Half";
						FWD_Slow_button = false;
						FWD_Half_button = true;
						FWD_Full_button = false;
						stop_button = false;
						REV_Slow_button = false;
						REV_Half_button = false;
						REV_Full_button = false;
					}
					if (hit.collider.name == "FWD_Full")
					{
						rayText = "Forward_Full";
						FWD_Slow_button = false;
						FWD_Half_button = false;
						FWD_Full_button = true;
						stop_button = false;
						REV_Slow_button = false;
						REV_Half_button = false;
						REV_Full_button = false;
					}
					if (hit.collider.name == "REV_Slow")
					{
						rayText = "Reverse_Slow";
						FWD_Slow_button = false;
						FWD_Half_button = false;
						FWD_Full_button = false;
						stop_button = false;
						REV_Slow_button = true;
						REV_Half_button = false;
						REV_Full_button = false;
					}
					if (hit.collider.name == "REV_Half")
					{
						rayText = "Reverse_Half";
						FWD_Slow_button = false;
						FWD_Half_button = false;
						FWD_Full_button = false;
						stop_button = false;
						REV_Slow_button = false;
						REV_Half_button = true;
						REV_Full_button = false;
					}
					if (hit.collider.name == "REV_Full")
					{
						rayText = "Reverse_Full";
						FWD_Slow_button = false;
						FWD_Half_button = false;
						FWD_Full_button = false;
						stop_button = false;
						REV_Slow_button = false;
						REV_Half_button = false;
						REV_Full_button = true;
					}
					if (hit.collider.name == "stop")
					{
						rayText = "Stop";
						FWD_Slow_button = false;
						FWD_Half_button = false;
						FWD_Full_button = false;
						stop_button = true;
						REV_Slow_button = false;
						REV_Half_button = false;
						REV_Full_button = false;
					}
				}
			}
			i++;
		}
		// Maps speed to a needle angle: 63.2 degrees per 2.5 speed units, counted down from 180.
		// Example: currentspeed 5 gives 180 - 2 * 63.2 = 53.6 degrees.
		float targetAngle = 180 - Car_Controller.currentspeed / 2.5f * 63.2f;
		// localEulerAngles returns a Vector3 copy, so it is edited and then written back.
		Vector3 angles = Arrow.localEulerAngles;
		angles.y = targetAngle;
		Arrow.localEulerAngles = angles;
	}

	public  void  Main (){}

}
