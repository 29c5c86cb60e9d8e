using UnityEngine;

[System.Serializable]
public class tryecollision : MonoBehaviour {
	
	// Use this for initialization
	public virtual  void  Start (){
	}
	
	// Update is called once per frame
	public virtual  void  Update (){
		
	
		
	}
	
	public virtual  void  OnCollisionEnter ( Collision collision  ){
		// Touching anything tagged ground marks the car crashed, and nothing here clears it.
		for (var i = 0; i < collision.contacts.Length; i++) 
		{
			if (collision.contacts [i].otherCollider.tag.Equals ("ground")) 
				PlayerCar_Script.isCrashed = true;
		}
	}
}
