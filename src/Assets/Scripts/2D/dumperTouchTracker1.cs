/*
 * Each of dumperTouchTracker's Begin, Update and End reaches the pedals only through the virtual
 * properties overridden below, so the rect checks and the pedal and gear writes all go to another
 * class's statics.
 */
using UnityEngine;

// dumperTouchTracker for the 2D dumper level: the same rules, on dumperscript1's statics.
[System.Serializable]
public class dumperTouchTracker1 : dumperTouchTracker {
	/// <summary>
	/// The base constructor's Begin and Update already call these overrides, so the first touch
	/// acts on dumperscript1.
	/// </summary>
	public dumperTouchTracker1 (Touch  firstTouch ) : base(firstTouch) {}

	protected override Rect btnForwardRect { get { return dumperscript1.btnForwardRect; } }
	protected override Rect btnBrakeRect { get { return dumperscript1.btnBrakeRect; } }
	protected override Rect tglbtnParkingRect { get { return dumperscript1.tglbtnParkingRect; } }
	protected override bool ForwardButtonPressed { set { dumperscript1.ForwardButtonPressed = value; } }
	protected override bool BrakeButtonPressed { set { dumperscript1.BrakeButtonPressed = value; } }
	/// <summary>
	/// The toggle button reads and writes this property, so it flips dumperscript1's gear.
	/// </summary>
	protected override bool isParkingGear { get { return dumperscript1.isParkingGear; } set { dumperscript1.isParkingGear = value; } }
	protected override float simplevaue { set { dumperscript1.simplevaue = value; } }
	protected override float brakevaue { set { dumperscript1.brakevaue = value; } }
}
