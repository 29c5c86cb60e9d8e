using UnityEngine;

// tuchsteering's touch steering wheel on the 2D dumper: it hands the wheel's turn to dumperscript1.xAxis.
[System.Serializable]
public class dumpertuchsteering1 : tuchsteering {
	public override  void  Update (){
		base.Update();
		dumperscript1 . xAxis  = PlayerCar_Script . xAxis;
	}
}
