/*
 * Loads the crash sound, the level-failed texture and the button textures in Start. On collision
 * with a collider named RedBlock, it sets the shared crash flag and plays the sound.
 */
using UnityEngine;

[System.Serializable]
public class trailerscript : MonoBehaviour {
	public AudioClip breaksoud;
	public AudioClip diconnectbodysounds;
	public bool isCrashed	=false;
	private Rect GroupRect	;
	public GUIStyle RestartButtonStyle;
	
	public GUIStyle LevelsButtonStyle;
		
	public ConfigurableJoint myJoint	;
	
	public virtual  void  Start (){
		// Looked up by type name string; myJoint stays null if the object has no such joint.
		myJoint =(ConfigurableJoint) this.GetComponent ("ConfigurableJoint");
		
		this.breaksoud =(AudioClip)Resources.Load ("Glass_Break-sample_sound-100000000");
			// A fixed 350-square rect whose top-left corner sits 200 above and left of the screen
			// center, e.g. 1024x768 gives (312, 184).
			GroupRect = new Rect((Screen.width / 2 - 200), (Screen.height / 2 - 200), 350, 350);
		levelfailedtxture = (Texture2D) Resources.Load("failed-frame");
		// The hover and active states share the "on" texture, and normal uses the "off" one; the
		// same pattern is applied to the levels button.
		RestartButtonStyle.normal.background = (Texture2D) Resources.Load("restart-btn-off");
		RestartButtonStyle.hover.background = (Texture2D) Resources.Load("restart-btn-on");
		RestartButtonStyle.active.background = (Texture2D) Resources.Load("restart-btn-on");
		
		LevelsButtonStyle.normal.background = (Texture2D) Resources.Load("main-menu-btn-off");
		LevelsButtonStyle.hover.background = (Texture2D) Resources.Load("main-menu-btn-on");
		LevelsButtonStyle.active.background = (Texture2D) Resources.Load("main-menu-btn-on");
	}
	
	
	public virtual  void  Update (){
		var gameObject1  = GameObject.Find ("trailer");
		var gameObject2  = GameObject.Find ("parksimble");
	}
	
	public virtual  void  OnCollisionEnter ( Collision collision  ){
		for (var i = 0; i < collision.contacts.Length; i++) 
		{
			if (collision.contacts [i].otherCollider.name.Equals ("RedBlock")) 
			{	
				// There is no break, so every RedBlock contact in one collision sets the flag and
				// plays the clip again.
				PlayerCar_Script.isCrashed = true;
				
			
				GetComponent<AudioSource> ().PlayOneShot (breaksoud);

			}
		}
	}
	
	public Texture2D levelfailedtxture;
}
