/*
 * Each frame, for each touch that is beginning or moving and whose ray from the main camera hits a
 * collider within 100 units, moves the assigned object under that finger.
 */
using UnityEngine;

[System.Serializable]
public class TouchMove : MonoBehaviour {
	
	public GameObject @object ;
	
	#region Methods

	public  virtual void  Update (){
		foreach (Touch  touch in Input.touches) {
			var  ray = Camera.main.ScreenPointToRay(touch.position);
			var  hit = new RaycastHit();
		
			if (Physics.Raycast(ray, out hit, 100)) {
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved) {
		                // Camera-space depth of the hit object; the 0.5 subtracted below places
		                // the moved object slightly nearer the camera than it.
		                var objectPos = Camera.main.transform.InverseTransformPoint(hit.transform.position); 
					@object .transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, objectPos.z - 0.5f));
				}
			}
		}
	}

	#endregion
}
