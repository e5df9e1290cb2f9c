/*
 * Draws an on-screen steering wheel that one tracked finger turns. Awake sizes the drawing rect,
 * and a slightly larger touch rect, by screen resolution. Update follows the tracked finger's
 * angle around the wheel centre and adds each frame's change to finalangle, clamped to -360..360.
 * Once the finger lifts or leaves the touch area, the angle eases back to zero. OnGUI draws the
 * wheel rotated by finalangle and stores the turn as a fraction in x.
 */
using UnityEngine;

public class SteeringControl : MonoBehaviour {
	public Texture2D wheel;
	public Rect rect;
	public Rect touchrect;
	public Vector2 pivotpoint;
	public Vector2 tpos1;
	public Vector2 tpos2;
	public float finalangle;
	public float angletpos1;
	public float angletpos1final;
	public float angletpos2;
	public float angletpos2final;
	public float angletpos3final;
	public bool returning;
	public float factor;
	/// <summary>
	/// fingerid is -1 while no finger holds the wheel.
	/// </summary>
	public int fingerid;
	public float x;
	public SteeringControl (){
		factor=1;
		fingerid=-1;
	}

	public  void  Start (){}

	public  void  Awake (){
		Input.multiTouchEnabled = true;
		int width = Screen.width ;
		int height = Screen.height ;
		// Both checks can pass, for example at 800x300; the small layout runs second, so it wins.
		if(width > 480 || height > 320) {
			rect= new Rect(20, Screen.height-300 , 280, 280);
			touchrect = new Rect(10, Screen.height-315 , 300, 300);}
		if(width < 481 || height < 321) {
			rect= new Rect(20, Screen.height-165 , 160, 160);
			touchrect = new Rect(15, Screen.height-175 , 175, 175);}
	}

		public  void  Update (){
		// The pivot is the centre of rect in GUI coordinates, where y grows downward.
		pivotpoint=new Vector2(rect.x+rect.width/2,rect.y+rect.height/2);
			if(returning)
		        finalangle=Mathf.MoveTowards(finalangle,0,Time.deltaTime*250);
			int nooffingers = Input.touchCount;
			for(int i=0;i<nooffingers;i++) {
				Touch touch = Input.GetTouch (i); 
				// Touch y counts from the bottom of the screen and GUI rects count from the top,
				// so y is flipped.
				Vector2 touchpos=new Vector2(touch.position.x,Screen.height - touch.position.y) ; 
			if (touch.phase== TouchPhase.Began && touchrect.Contains(touchpos))
				{
				returning=false;
				tpos1=touchpos;
				fingerid =touch.fingerId;
				Vector2 vec1=tpos1-pivotpoint;
				// Atan2 returns -180..180, so negative angles are shifted into 0..360.
				angletpos1=Mathf.Atan2(vec1.y,vec1.x)*Mathf.Rad2Deg;
				if(angletpos1<0)
					angletpos1=360+angletpos1;
				angletpos1final=angletpos1;
				}
			if ((touch.phase== TouchPhase.Moved || touch.phase== TouchPhase.Stationary) && touchrect.Contains(touchpos)
				&& touch.fingerId == fingerid) {
				tpos2=touchpos;
				Vector2 vec2=tpos2-pivotpoint;
				angletpos2=Mathf.Atan2(vec2.y,vec2.x)*Mathf.Rad2Deg;
				if(angletpos2<0)
					angletpos2=360+angletpos2;
				angletpos2final=angletpos2;
				// The difference is wrapped into -180..180 so crossing the 0/360 seam counts as a
				// small turn. Example: moving from 350 to 10 gives -340, which wraps to 20.
				angletpos3final=angletpos2final -angletpos1final;
				if(angletpos3final>180)
					angletpos3final=angletpos3final-360;
				if(angletpos3final<-180)
					angletpos3final=angletpos3final+360;
				finalangle= finalangle+ angletpos3final *factor;
				// The new angle becomes the base, so each frame adds only its own increment.
				angletpos1final=angletpos2final;
				finalangle=Mathf.Clamp(finalangle,-360,360);
				}
			if(touch.phase!= TouchPhase.Canceled || touch.phase!= TouchPhase.Ended)
			{
				if(touch.fingerId == fingerid && !touchrect.Contains(touchpos))
				{
					// A tracked finger that leaves the touch area releases the wheel, and it
					// springs back.
					fingerid=-1;
					returning=true;
				}
				// A free wheel is taken over by any finger inside the touch area, not only on
				// Began, and turns from where that finger is.
				if(fingerid < 0 && touchrect.Contains(touchpos))
				{
					returning=false;
					fingerid=touch.fingerId;
					angletpos1final=Mathf.Atan2(touchpos.y-pivotpoint.y,touchpos.x-pivotpoint.x)*Mathf.Rad2Deg;
				}
			}
			if(touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
			{
				if(touch.fingerId == fingerid && touchrect.Contains(touchpos) || touchrect.Contains(touchpos))
				{
					fingerid=-1;
					returning=true;
				}
			}
		}
	}
	
		public  void  OnGUI (){
		Matrix4x4 svMat = GUI.matrix; 
		// RotateAroundPivot affects everything drawn after it, so GUI.matrix is saved and restored
		// around the draw.
		GUIUtility.RotateAroundPivot(finalangle, pivotpoint);
		GUI.DrawTexture(rect,wheel);
		GUI.matrix = svMat;
		// Example: finalangle 180 gives x = 0.5; the clamp keeps x within -1..1.
		x = finalangle/360;
	}

	public  void  Main (){}

}
