using UnityEngine;

// tuchsteering's touch steering wheel on the dumper: it hands the wheel's turn to dumperscript.xAxis.
[System.Serializable]
public class dumpertuchsteering : tuchsteering {
	public override  void  Update (){
		// The base Update runs first, so the xAxis copied below is this frame's turn.
		base.Update();
		dumperscript . xAxis  = PlayerCar_Script . xAxis;
	}
}
