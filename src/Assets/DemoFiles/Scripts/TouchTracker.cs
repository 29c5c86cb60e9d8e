/*
 * Tracks one finger from its first touch and turns presses on shared on-screen buttons into
 * driving values kept in static fields of PlayerCar_Script. The constructor runs Begin, which
 * hit-tests the touch against the forward, brake and parking-toggle rectangles, and then Update,
 * which writes throttle and brake; End resets whatever this finger set. Driving direction follows
 * the shared isParkingGear flag, so Update swaps moveForward and moveBackward when that flag
 * changes.
 */
using System;
using UnityEngine;
[System.Serializable]
public class TouchTracker  {
	public int  fingerId  ;
	public Touch  touch  ;
	public bool  isDirty  ;
	public float  totalTime  ;
	public Touch  firstTouch  ;
	private Transform  cube  ;
	private Camera  cameraC  ;
	public bool  gearChanged =false;
	public Transform  target  ;
	public bool  moveForward  ;
	public bool  moveBackward  ;
	public bool  brake  ;
	public PlayerCar_Script  player;
	[System.Serializable]
	public enum eDirections {
		Right,
		Left,
		Down,
		Up
	}
	
	public bool  Accelerate  ;
	
	public bool  isSteering;
	public bool  steer;
	
	public TouchTracker (Touch  firstTouch ){
		this.m = true;
		this.fingerId = firstTouch.fingerId;
		this.firstTouch = firstTouch;
		Begin(firstTouch);
		Update(firstTouch);
	}

	
	public virtual  void  Begin ( Touch  touch  ){
		// Touch positions count y up from the bottom while the button rects use GUI space with y
		// down, so y is flipped before Contains.
		var  screenPos  = new Vector2 ( touch.position.x ,
			                                        Screen.height  - touch.position.y );

		if ( PlayerCar_Script . btnForwardRect .Contains ( screenPos ))
		{
			PlayerCar_Script . ForwardButtonPressed  = true;
			
			// The same forward button drives forward only while isParkingGear is set, and backward
			// otherwise.
			if(PlayerCar_Script.isParkingGear&&PlayerCar_Script . ForwardButtonPressed==true)		
				moveForward=true;
			else if(!PlayerCar_Script.isParkingGear && PlayerCar_Script . ForwardButtonPressed  == true)
				moveBackward =  true;
		}
		if ( PlayerCar_Script.btnBrakeRect .Contains ( screenPos ))
		{
			PlayerCar_Script . BrakeButtonPressed  = true;
			
			brake  =  true;
			
		}
		
		if ( PlayerCar_Script.tglbtnParkingRect .Contains ( screenPos ))
		{
			this.isSteering  = true;
			if(!PlayerCar_Script.isParkingGear)
				PlayerCar_Script.isParkingGear=true;
			else
				PlayerCar_Script.isParkingGear=false;
			
		}
	}

	
	public bool  m  ;
	public bool  cs  ;
	
	
	public virtual  void  Update ( Touch  touch  ){
		this.touch = touch;
		
		var  screenPos  = new Vector2 ( touch.position.x ,
			                                        Screen.height  - touch.position.y );
		// Exceptions are swallowed, so an unassigned target does not stop the throttle and brake
		// writes below.
		try {
			target . position = new Vector3 ( PlayerCar_Script.xAxis , 0 , 0 );
		} catch ( Exception ) {}
		
		isDirty  = true;
		
		
		if ( moveForward)
		{
			if(PlayerCar_Script.isParkingGear)
			{
				PlayerCar_Script.simplevaue=-0.9f;
			}
			else
			{
					// Gear cleared while moving forward: the flags switch to backward, so the
					// moveBackward block below sets simplevaue to 0.9 in this same call.
					PlayerCar_Script.isParkingGear = false;
					moveForward  = false;
					moveBackward  = true;
					
						
			}
		}
		
		if ( moveBackward )
		{
			if(!PlayerCar_Script.isParkingGear)
			{
				PlayerCar_Script.simplevaue=0.9f;
			}
				
			else
			{
				// Gear set while moving backward: the flags switch to forward, but simplevaue
				// becomes -0.9 only on the next Update because the forward block has already run.
				PlayerCar_Script.isParkingGear = true;
					moveForward  = true;
					moveBackward  = false;	
			}
		}
		if ( brake ==  true )
		{
			PlayerCar_Script . brakevaue = 100;
		}
		
	}
	
	public virtual  void  Clean (){
		isDirty = false;
	}
	
	
	public virtual  void  End (){
		
		if ( moveForward )
		{
			moveForward  = false;
			PlayerCar_Script . ForwardButtonPressed  = false;
			PlayerCar_Script . simplevaue  = 0;
		}

		if ( moveBackward )
		{
			moveBackward  = false;
			PlayerCar_Script . ForwardButtonPressed  = false;
			PlayerCar_Script . simplevaue  = 0;
		}
		
		if ( brake )
		{
			brake  = false;
			PlayerCar_Script . BrakeButtonPressed  = false;
			PlayerCar_Script . brakevaue  = 0;
		}
		
		Vector2  distance  = touch . position  - firstTouch . position;
		distance  /= totalTime;
	}
}
