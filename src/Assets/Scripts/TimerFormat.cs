using UnityEngine;

// The dumper levels' timer label: seconds shown as minutes:seconds, in a font sized to the screen.
public class TimerFormat {
	public static string FormatTime (int seconds){
		return string.Format("{0}:{1:00}", seconds / 60, seconds % 60);
	}

	public static int getFontSize (int ratio){
		return Mathf.Min(Screen.width, Screen.height) / ratio;
	}
}
