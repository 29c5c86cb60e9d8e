/*
 * Drags whatever a touch ray hits across the horizontal plane. When the first touch moves, the hit
 * transform is grabbed, and it follows the ray in x and z with its height kept until that touch
 * ends.
 */
using System;
using UnityEngine;
[System.Serializable]
public class ontuch : MonoBehaviour
{
	private Transform @object;						//	The object
	private Vector3 offSet;	

	public virtual  void  Update (){
		foreach (Touch  touch in Input.touches)
		{

			var  ray = camera.ScreenPointToRay (touch.position);

			if (Input.touchCount > 0)
			{
				if (Input.GetTouch (0).phase == TouchPhase.Moved)
				{

					if (!@object)
					{
						var hit = new RaycastHit ();
						if (Physics.Raycast (ray, out hit, Mathf.Infinity))
						{
							@object = hit.transform;
							// The offset is fixed at grab time, so the object keeps its relative
							// spot instead of jumping to the ray origin.
							offSet = @object.position - ray.origin;
						}
					}
				}
			}
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch (0).phase == TouchPhase.Ended)
					@object = null;
			}
			if (@object)			
				@object.position = new Vector3(ray.origin.x + offSet.x, @object.position.y, ray.origin.z + offSet.z);
		}
	}
}
