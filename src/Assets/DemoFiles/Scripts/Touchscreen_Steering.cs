/*
 * Turns mouse drags on a drawn wheel into a steering value. A press inside the wheel rectangle
 * starts a hold. While held, each frame adds the change in the cursor's angle around the wheel
 * center, clamped to ±maximumAngle. After release the angle eases back to zero at wheelFreeSpeed
 * degrees per second. Each frame that doesn't snap to zero writes the angle into
 * PlayerCar_Script.xAxis, and OnGUI draws the texture rotated by it.
 */
using UnityEngine;

[System.Serializable]
public class Touchscreen_Steering : MonoBehaviour {
	
	public float maximumAngle=500.0f;	//Maximum angle the steering wheel can go
	public float wheelSize=290.0f;		//Not really size, more the center of the steering wheel
							//In other words, set this to half the steeringwheel texture
							
	public Vector2 deltaPivot=Vector2.zero;
	public float wheelFreeSpeed=200.0f;		//How fast the wheel turns to 'default' position when you release the wheel
	public Texture2D wheelTexture=null;	//Steering wheel texture, DXT5 and transparent background is best.
	
	
	
	private float wheelAngle=0.0f;
	private bool wheelBeingHeld=false;
	private Rect wheelPosition=new Rect();
	private Vector2 wheelCenter=new Vector2(0,0);
	private float wheelTempAngle=0.0f;
	public int w;
	
	public int h;
	
	public virtual void  Start (){
		this.w = Screen.width;
		this.h = Screen.height;
		this.wheelBeingHeld = false;
		// Square wheel with a side of 20% of screen width, sitting on the bottom edge; e.g.
		// 1000x600 gives (40, 400, 200, 200).
		this.wheelPosition = new Rect(( this.w *  0.04f ), this.h -  (this.w *  0.2f ), this.w *  0.2f ,
			                              this.w *  0.2f );
		// Center converted back to mouse space (y up): the example gives (140, 600 - 500) = (140,
		// 100).
		this.wheelCenter = new Vector2(this.wheelPosition.x + this.wheelPosition.width *  0.5f, 
			                               Screen.height -  (this.wheelPosition.y +  this.wheelPosition.height *  0.5f ));
		this.wheelAngle = 0;
	}
	
	
	
	
	public virtual  float  GetAngle (){ return wheelAngle; }
	
	public virtual  void  Update (){
		if (wheelBeingHeld)
		{
			var pos= new Vector2();
			pos = Input.mousePosition;
			// Vector2.Angle is unsigned, from 0 to 180 measured from straight up, so which side of
			// the center the cursor is on picks the sign below.
			var angle=Vector2.Angle(Vector2.up, pos - wheelCenter);
			var dist=Vector2.Distance (pos, wheelCenter);
			
			if (dist > 20)
			{	
				if (pos.x > wheelCenter.x)
				{
					wheelAngle -= angle - wheelTempAngle;
				}
				else
				{
					wheelAngle += angle - wheelTempAngle;
				}
			}
			if (wheelAngle > maximumAngle)
			{
				wheelAngle = maximumAngle;
			}
			else if (wheelAngle < -maximumAngle)
			{
				wheelAngle = -maximumAngle;
			}
			
			wheelTempAngle = angle;
			
			if (Input.GetMouseButtonUp(0))
			{
				wheelBeingHeld = false;
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
			{
				if (wheelPosition.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
				{
					wheelBeingHeld = true;
					wheelTempAngle = Vector2.Angle(Vector2.up, (Vector2)Input.mousePosition - wheelCenter);
				}
			}
			
			if (!Mathf.Approximately(0, wheelAngle))
			{
				var freeSlide=wheelFreeSpeed * Time.deltaTime;
				
				// Snaps to zero instead of overshooting; the return skips the xAxis write, so
				// xAxis keeps last frame's value.
				if (Mathf.Abs(freeSlide) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
					return;
				}
				
				if (wheelAngle > 0)
				{
					wheelAngle -= freeSlide;
				}
				else
				{
					wheelAngle += freeSlide;
				}
			}
		}
		
		// Both branches give xAxis = -0.01 × wheelAngle: 250 gives -2.5, -100 gives 1.0, and the
		// default limit of 500 gives ±5.
		if (wheelAngle < 0)
		{
			PlayerCar_Script . xAxis  = 0.01f * -wheelAngle;
		}
		else
		{
			PlayerCar_Script . xAxis  = -0.01f * wheelAngle;
		}
		
	}

	
	public virtual  void  OnGUI (){
		var oldMat=GUI.matrix;
		
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
		GUI.DrawTexture( wheelPosition, wheelTexture);
		
		GUI.matrix = oldMat;
	}
}
