using UnityEngine;

// Placed in each dumper level: counts the logs on the truck and starts the level 6 s after it loads
// (the dumper scripts count their timer from that moment).
[System.Serializable]
public class Controller : MonoBehaviour {
	public static int woodfall;
	public static bool start;

	public virtual  void  Start (){
		start = false;
		woodfall = FindObjectsOfType(typeof(woodcollision)).Length + FindObjectsOfType(typeof(woodcollision1)).Length;
	}

	public virtual  void  Update (){
		if (Time.timeSinceLevelLoad >= 6)
			start = true;
	}
}
