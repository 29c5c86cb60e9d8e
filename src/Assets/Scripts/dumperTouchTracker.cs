using UnityEngine;

// One finger on the dumper's touch pedals: TouchTracker's rules for the accelerator (parking gear
// forward, reverse gear backward), the brake and the gear toggle, on dumperscript's statics.
// dumperTouchTracker1 points the same rules at dumperscript1.
[System.Serializable]
public class dumperTouchTracker {
	public int  fingerId  ;
	public bool  isDirty  ;
	public bool  moveForward  ;
	public bool  moveBackward  ;
	public bool  brake  ;

	public dumperTouchTracker (Touch  firstTouch ){
		this.fingerId = firstTouch.fingerId;
		Begin(firstTouch);
		Update(firstTouch);
	}

	protected virtual Rect btnForwardRect { get { return dumperscript.btnForwardRect; } }
	protected virtual Rect btnBrakeRect { get { return dumperscript.btnBrakeRect; } }
	protected virtual Rect tglbtnParkingRect { get { return dumperscript.tglbtnParkingRect; } }
	protected virtual bool ForwardButtonPressed { set { dumperscript.ForwardButtonPressed = value; } }
	protected virtual bool BrakeButtonPressed { set { dumperscript.BrakeButtonPressed = value; } }
	protected virtual bool isParkingGear { get { return dumperscript.isParkingGear; } set { dumperscript.isParkingGear = value; } }
	protected virtual float simplevaue { set { dumperscript.simplevaue = value; } }
	protected virtual float brakevaue { set { dumperscript.brakevaue = value; } }

	protected virtual  void  Begin ( Touch  touch  ){
		var  screenPos  = new Vector2 ( touch.position.x , Screen.height  - touch.position.y );

		if ( btnForwardRect.Contains ( screenPos ))
		{
			ForwardButtonPressed  = true;
			if ( isParkingGear )
				moveForward = true;
			else
				moveBackward = true;
		}
		if ( btnBrakeRect.Contains ( screenPos ))
		{
			BrakeButtonPressed  = true;
			brake  =  true;
		}
		if ( tglbtnParkingRect.Contains ( screenPos ))
			isParkingGear = !isParkingGear;
	}

	// Called every frame the finger stays down: a gear toggled meanwhile turns the way the pedal drives.
	public virtual  void  Update ( Touch  touch  ){
		isDirty  = true;

		if ( moveForward && !isParkingGear )
		{
			moveForward  = false;
			moveBackward  = true;
		}
		else if ( moveBackward && isParkingGear )
		{
			moveBackward  = false;
			moveForward  = true;
		}
		if ( moveForward )
			simplevaue = -0.9f;
		if ( moveBackward )
			simplevaue = 0.9f;
		if ( brake )
			brakevaue = 100;
	}

	public virtual  void  Clean (){
		isDirty = false;
	}

	public virtual  void  End (){
		if ( moveForward || moveBackward )
		{
			moveForward  = false;
			moveBackward  = false;
			ForwardButtonPressed  = false;
			simplevaue  = 0;
		}
		if ( brake )
		{
			brake  = false;
			BrakeButtonPressed  = false;
			brakevaue  = 0;
		}
	}
}
