/*
 * When this body touches a collider tagged ground, waits one second, then sets the shared crash
 * flag and plays the clip loaded in Start.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class colliders : MonoBehaviour {
	public AudioClip diconnectbodysounds;
	
	public virtual  void  Start (){
		this.diconnectbodysounds =(AudioClip)Resources.Load ("Glass_Break-sample_sound-100000000");
	}
	
	public virtual  void  Update (){
		
	}
	
	public virtual  IEnumerator OnCollisionEnter ( Collision collision  ){
		for (var i = 0; i < collision.contacts.Length; i++) 
		{
			if (collision.contacts [i].otherCollider.tag.Equals ("ground")) 
			{	
				yield return new WaitForSeconds (1); 
				PlayerCar_Script.isCrashed = true;
	
				GetComponent<AudioSource> ().PlayOneShot (diconnectbodysounds);
				// Ends after the first ground contact, so one collision triggers only once.
				yield break;
			}
		}
	}
}
