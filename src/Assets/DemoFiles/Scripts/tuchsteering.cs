using UnityEngine;
[System.Serializable]
public class tuchsteering : MonoBehaviour {
	
	public float maximumAngle=500.0f;	//Maximum angle the steering wheel can go
	public float wheelSize=256.0f;		//Not really size, more the center of the steering wheel
							//In other words, set this to half the steeringwheel texture
							
	public Vector2 deltaPivot=Vector2.zero;
	public float wheelFreeSpeed=200.0f;		//How fast the wheel turns to 'default' position when you release the wheel
	public Texture2D wheelTexture=null;	//Steering wheel texture, DXT5 and transparent background is best.
	
	private float wheelAngle=0.0f;			//Current angle of the wheel.
	
	/// <summary>
	/// These statics are shared by every instance and outlive scene loads; Start resets them.
	/// </summary>
	[System.NonSerialized]
	public static bool wheelBeingHeld=false;		//Is the wheel being held?
	[System.NonSerialized]
	public static Rect wheelPosition=new Rect();//Generated position for the wheel
	[System.NonSerialized]
	public static Vector2 wheelCenter=new Vector2(0,0);//Generated center for the wheel
	[System.NonSerialized]
	public  static  float wheelTempAngle=0.0f;	//Temporary angle, again used internally for calculation.
	
	/// <summary>
	/// Stays -1 until a finger grabs the wheel.
	/// </summary>
	private int touchId=-1;		//ID of the finger holding the wheel.
	[System.NonSerialized]
	public  static Vector2 touchPosition; 	//Current finger position, used for calculation.
		
	public int w;
	
	public int h;
	
	public virtual  void  Start (){
		this.w = Screen.width;
		this.h = Screen.height;
		wheelBeingHeld = false;
		// The square's side is 26% of the screen width, 1% of the width from the left, with its
		// bottom at h - 0.06w. At 1280x720: x 12.8, y 310.4, side 332.8.
		wheelPosition = new Rect(( this.w *  0.01f ), this.h -  (this.w *  0.32f ), this.w *  0.26f ,
			                              this.w *  0.26f );
		// At 1280x720 the center is (179.2, 143.2) in bottom-up touch coordinates.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width *  0.5f, 
			                               Screen.height -  (wheelPosition.y +  wheelPosition.height *  0.5f ));
		this.wheelAngle = 0;
	}
	
	
	public virtual  float  GetAngle (){ return wheelAngle; }
	
	public virtual  void  Update (){
		
		if (wheelBeingHeld)
		{
			for (var i = 0; i < Input.touches.Length; i++)
			{
				// If the grabbing finger vanishes without an Ended or Canceled phase, the last
				// position is reused and the wheel stays held.
				if (Input.touches[i].fingerId == touchId)
				{
					touchPosition = Input.touches[i].position;
					
					if (Input.touches[i].phase == TouchPhase.Ended || Input.touches[i].phase == TouchPhase.Canceled)
					{
						wheelBeingHeld = false;
					}
				}
			}
			
			// Vector2.Angle has no sign, so the side of the center decides the direction; within
			// 20 pixels no turn is applied.
			var angle=Vector2.Angle(Vector2.up, touchPosition - wheelCenter);
			var dist=Vector2.Distance (touchPosition, wheelCenter);
			
			if (dist > 20)
			{	
				if (touchPosition.x > wheelCenter.x)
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
			
		}
		else
		{
			for (var i = 0; i < Input.touches.Length; i++)
			{
				// Any touch beginning inside the wheel grabs it; if several begin there in one
				// frame, the last one in the array wins.
				if (Input.touches[i].phase == TouchPhase.Began)
				{
					if (wheelPosition.Contains(new Vector2(Input.touches[i].position.x, Screen.height - Input.touches[i].position.y)))
					{
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(Vector2.up, Input.touches[i].position - wheelCenter);
						
						touchId=Input.touches[i].fingerId;
					}
				}
			}
			
			if (!Mathf.Approximately(0, wheelAngle))
			{
				var freeSlide=wheelFreeSpeed * Time.deltaTime;
				
				// Snapping to 0 returns before xAxis is written, so the old value lasts one more
				// frame.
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
		
		// xAxis = -0.01 * wheelAngle on both branches, so 500 degrees gives -5.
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
