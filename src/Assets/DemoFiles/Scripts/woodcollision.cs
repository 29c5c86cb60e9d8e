/*
 * On the first ground contact, waits 0.2 seconds, decrements the shared Controller.woodfall count
 * and destroys this object; isCollide keeps later contacts from counting it twice.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class woodcollision : MonoBehaviour {
	private bool isCollide	=false;
	public virtual  IEnumerator OnCollisionEnter ( Collision collision  ){
		for (var i = 0; i < collision.contacts.Length; i++) 
		{
			if (collision.contacts [i].otherCollider.tag.Equals ("ground") && isCollide==false) 
			{	
				isCollide=true;
				yield return new WaitForSeconds (0.2f); 
				Controller.woodfall--;
				Destroy (this.gameObject); 
			}
		}
	}
}
