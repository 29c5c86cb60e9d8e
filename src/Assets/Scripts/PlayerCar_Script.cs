/*
 * Drives a wheel-collider tractor each frame and runs its level HUD and end-of-level dialogs with
 * immediate-mode GUI. Update derives drag, engine RPM and gear from the front wheels, then sets
 * audio pitch. It checks whether the tractor and trailer stand on their parking markers and
 * applies torque and steering from static inputs that this class only reads. It also keeps one
 * tracker per touching finger. OnGUI calls showgui, which draws the controls while gmstate is
 * play, runs the countdown, and picks a dialog from levelCompleted, isCrashed, timeOver, isPaused
 * and whether a "trailer" object exists. Static flags outlive scene loads, so Start resets them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable()]
public class PlayerCar_Script : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public Texture Starttexture;
	public Texture buttontexture;
	public GUIStyle labels;
	/// <summary>
	/// ForwardButtonPressed and BrakeButtonPressed only choose which texture playstate draws; this
	/// class never assigns them.
	/// </summary>
	public static bool ForwardButtonPressed = false;
	public static bool BackwardButtonPressed = false;
	public static bool CameraViewChanged = false;
	public static bool BrakeButtonPressed = false;
	public Texture ForwardButtonNormalText;
	public Texture ForwardButtonActiveText;
	public Texture2D TitleTexture;
	public Texture2D warningtexture;
	public Texture2D levelfailedtxture;
	public Texture2D LevelPausedTexture;
	public bool levelCompleted = false;
	public static bool isCrashed = false;
	public bool timeOver = false;
	public Texture ParkingToggleBtn;
	public Texture ReverseToggleBtn;
	/// <summary>
	/// These static rects stay zero until Start scales them from the 800x480 design layout to the
	/// current screen.
	/// </summary>
	public static Rect btnForwardRect = new Rect(0,0,0,0);
	public static Rect btnForwardRect1 = new Rect(0,0,0,0);
	public static Rect btnBackwardRect = new Rect(0,0,0,0);
	public static Rect tglbtnParkingRect = new Rect(0,0,0,0);
	public static Rect btnBrakeRect = new Rect(0,0,0,0);
	public static Rect btnBrakeRect1 = new Rect(0,0,0,0);
	public GUIStyle CameraButtonStyle;
	public GUIStyle RestartButtonStyle;
	public GUIStyle LevelsButtonStyle;
	public GUIStyle NextButtonStyle;
	public GUIStyle PausedButtonStyle;
	public GUIStyle ResumeButtonStyle;
	private Rect GroupRect;
	private Rect CameraRect;
	private Rect pauseRect;
	private Rect DialogBoxRect;
	/// <summary>
	/// Update indexes GearRatio with CurrentGear every frame, so the array must be non-empty and
	/// CurrentGear must stay in range.
	/// </summary>
	public float[] GearRatio;
		public int CurrentGear;
		public int score;
		public static bool TrailerParked;
		public static bool isParkingGear = true;

	public static bool crashed = true;
		public static bool cemratuch = true;
		/// <summary>
		/// trackers keeps active TouchTracker objects in order, and trackerLookup maps fingerId to
		/// the same object; an ended finger's entry is set to null rather than removed.
		/// </summary>
		public ArrayList trackers = new ArrayList();
		public System.Collections.Hashtable trackerLookup = new System.Collections.Hashtable();

	public float EngineTorque = 50.0f;
	public float MaxEngineRPM = 300.0f;
	public float MinEngineRPM = 100.0f;
	/// <summary>
	/// simplevaue multiplies motor torque and brakevaue is added to brake torque on each Update.
	/// </summary>
	[HideInInspector] public static float simplevaue;
	[HideInInspector] public static float brakevaue;
	public Texture BrakeButtonNormalText;
	public Texture BrakeButtonActiveText;
	
	private float EngineRPM;
	public GUISkin mainskin;
	private bool doWindow0 = false;
	public GUIStyle style;
	private eCameraAngles cameraCurrentView = eCameraAngles.Normal;
	private egamestate gmstate = egamestate.play;
	/// <summary>
	/// Steering angle is 10 times xAxis, so 0.5 gives 5 degrees on both front wheels.
	/// </summary>
	[HideInInspector] public static float xAxis;
	public AudioSource aud;
	public static AudioClip diconnectbodysounds;
	public AudioClip enginstartsound;
	public AudioClip Idlesound;
	public bool isPaused;
	public bool issleepede;
	public int w;
	public int h;
	/// <summary>
	/// startTime holds whole elapsed seconds while play runs, timer saves it at pause, and Etimer
	/// is timeDuration minus startTime.
	/// </summary>
	public int startTime;
	public int Etimer;
	public int timer;
	/// <summary>
	/// Level time budget in seconds; resuming from pause adds the paused span to it.
	/// </summary>
	public double timeDuration = 160;
	public ConfigurableJoint myJoint;

public void Awake()
{
	startTime = (int)Time.time;
}

public void Start ()
{
	// Time.timeScale persists across scene loads and some outcome branches set it to 0, so a
	// reload resumes physics here.
	Time.timeScale = 1;
	w = Screen.width;
	h = Screen.height;

		// Without this reset, a crash flag from the previous attempt would bring the Crashed
		// dialog back as soon as the level reloads.
		TrailerParked = false;
		 isCrashed = false;

	// In these two scenes the trailer counts as parked from the start, so the tractor alone
	// decides success.
	if(Application.loadedLevelName == "level5" || Application.loadedLevelName == "level6"  )
	{
		TrailerParked = true;
		print("success");
	}
	
	print("level name:"+Application.loadedLevelName);
	


	// Sets the body's local centre-of-mass height to 0 and keeps its x and z.
	Vector3 centerOfMass = GetComponent<Rigidbody>().centerOfMass;
	centerOfMass.y = 0;
	GetComponent<Rigidbody>().centerOfMass = centerOfMass;
	
	
	
	// Textures, clips and style backgrounds are loaded by name from Resources, replacing whatever
	// the Inspector assigned.
	ForwardButtonNormalText = (Texture)Resources.Load("accelerator");
	ForwardButtonActiveText = (Texture)Resources.Load("accelerator");
	ParkingToggleBtn =  (Texture)Resources.Load("parking");
	ReverseToggleBtn =  (Texture)Resources.Load("reverse");
	BrakeButtonNormalText =  (Texture)Resources.Load("Brake");
	BrakeButtonActiveText =  (Texture)Resources.Load("brake");
	
	TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
	warningtexture = (Texture2D)Resources.Load("warning");	
	levelfailedtxture = (Texture2D)Resources.Load("failed-frame");	
	buttontexture = (Texture)Resources.Load("button");
	CameraButtonStyle.normal.background = (Texture2D)Resources.Load("camera");
	CameraButtonStyle.hover.background = (Texture2D)Resources.Load("camera");
	CameraButtonStyle.active.background = (Texture2D)Resources.Load("camera");

	diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-sound_artist-958181291");
	enginstartsound= (AudioClip)Resources.Load("startsound");
	Idlesound=(AudioClip)Resources.Load("EngineIdle");
	
	LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
	RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-off");
	RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-on");
	RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-on");
	LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-off");
	LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-on");
	LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-on");
	NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
	NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
	NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
	PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause");
	PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause");
	PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause");
	ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
	ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
	ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");


	// GetWidth and GetHeight scale design units, so on a 1600x960 screen this rect becomes (1440,
	// 560, 120, 278).
	btnForwardRect = new Rect(GetWidth(720),  GetHeight(280), GetWidth(60),  GetHeight(139));
	// The pressed-state rects sit lower and are shorter than the normal ones, so a pressed button
	// is drawn shifted down.
	btnForwardRect1 = new Rect(GetWidth(720),  GetHeight(295), GetWidth(60),  GetHeight(125));
	btnBackwardRect = new Rect(GetWidth(180),  GetHeight(40), GetWidth(150),  GetHeight(69));
	tglbtnParkingRect = new Rect(GetWidth(720), GetHeight(120), GetWidth(40),  GetHeight(130));
	btnBrakeRect = new Rect(GetWidth(550),  GetHeight(340), GetWidth(100),  GetHeight(69));
	btnBrakeRect1 = new Rect(GetWidth(550),  GetHeight(345), GetWidth(100),  GetHeight(59));
	GroupRect =  new Rect(0,0, GetWidth(800),GetHeight(480));
	DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300, 300);
	CameraRect = new Rect(GetWidth(730),GetHeight(10),GetWidth(60),GetHeight(59));
	
	pauseRect = new Rect(GetWidth(10),GetHeight(10),GetWidth(60),GetHeight(59));




	CameraViewChanged = false;
	cameraCurrentView = eCameraAngles.Normal;
	labels.normal.textColor = Color.green;
	// Font size scales with width: 36 design units become 72 pixels on a 1600-wide screen.
	labels.fontSize = GetWidth(36);
	 labels.font = (Font)Resources.Load("28 Days Later_0");
	myJoint  = (ConfigurableJoint)GetComponent("ConfigurableJoint");
	// The start sound plays once, and the idle clip starts on the same source after 2 seconds.
	GetComponent<AudioSource>().PlayOneShot(enginstartsound);
	
	GetComponent<AudioSource>().clip = Idlesound;
	GetComponent<AudioSource>().PlayDelayed(2); 
}

public void Update () {
	
	// Space gives a fixed brake torque of 1000, and releasing it sets zero; brakevaue is added on
	// top of this value later in the same Update.
	if (Input.GetKey("space"))
	{
		FrontLeftWheel.brakeTorque = 1000;
		FrontRightWheel.brakeTorque = 1000;
	}
	else
	{
		FrontLeftWheel.brakeTorque = 0;
		FrontRightWheel.brakeTorque = 0;
	}
		// Escape while playing pauses: audio stops, timer captures startTime for the resume
		// adjustment, and the body sleeps. Escape while a dialog is up goes to LevelsMenu.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(gmstate == egamestate.play)
			{
				isPaused = true;
				GetComponent<AudioSource>().Pause();
				timer = startTime;
				transform.GetComponent<Rigidbody>().Sleep();
			}
			else
			{
				Application.LoadLevel("LevelsMenu");
			}
		}

	// Drag grows with speed: at 25 m/s it is 0.1.
	GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude/250;
	// Mean front-wheel rpm times the gear ratio: 200 and 220 rpm at ratio 1.5 give 315.
	EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm)/2 * GearRatio[CurrentGear];

	ShiftGears();
	
	
	
	 // Pitch is 1 plus |RPM / MaxEngineRPM|, capped at 2: RPM 150 with max 300 gives 1.5, and RPM
	 // 300 or more gives 2.
	 GetComponent<AudioSource>().pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
	if(GetComponent<AudioSource>().pitch <= 2)
	{
	
	}
	else
	{
		GetComponent<AudioSource>().pitch = 2;
	}
	// These objects are looked up by name every frame; if any is absent, IsParked returns false
	// for that pair.
	GameObject obj = GameObject.Find("parkarea");
	GameObject carobj = GameObject.Find("Model_Vehicles_Tractor");
	GameObject trailerObj = GameObject.Find("trailer");
	GameObject parksimble = GameObject.Find("parksimble");
	// levelCompleted and TrailerParked only become true here, so they stay set until Start or a
	// reload.
	if(IsParked(carobj, obj))
		levelCompleted = true;
	if(IsParked(trailerObj, parksimble))
		TrailerParked = true;
	
				// Torque is divided by the gear ratio: EngineTorque 50, ratio 2 and simplevaue 1
				// give 25.
				FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * simplevaue;
				FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * simplevaue;
				
				// Added after the space-key assignment above, so brakevaue stacks on 0 or 1000.
				FrontLeftWheel.brakeTorque += brakevaue;
				FrontRightWheel.brakeTorque += brakevaue;

	FrontLeftWheel.steerAngle = 10 * xAxis;
	FrontRightWheel.steerAngle = 10 * xAxis;

	 int count = Input.touchCount;
	// Each tracker is cleaned, then the trackers of current touches are updated or new ones begun;
	// any tracker whose isDirty is false afterwards is ended.
	foreach(TouchTracker tracker in trackers)
	{
		tracker.Clean();
	}

	  foreach(Touch touch in Input.touches)
	  {
	  	TouchTracker tracker = trackerLookup[touch.fingerId] as TouchTracker;
	  	if(tracker != null)
	  	{
	  		tracker.Update(touch);
	  	}
	  	else
	  	{
	  		tracker = BeginTracking(touch);
	  	}
	 }

	// Removals go into a separate list because removing from an ArrayList while enumerating it
	// throws.
	ArrayList toRemove = new ArrayList();
	 foreach(TouchTracker tracker in trackers)
	 {
	 	if(!tracker.isDirty)
	 	{
	 		toRemove.Add(tracker);
	 	}
	 }

	 foreach(TouchTracker tracker in toRemove) 
	 {
	 	EndTracking(tracker);
	 }
}

public void OnCollisionEnter(Collision collision) {

   // Each contact with a collider named "RedBlock" sets isCrashed and plays the glass clip, so
   // several such contacts in one collision play it several times.
   foreach (ContactPoint contact in collision.contacts){
      
      
      if (contact.otherCollider.name.Equals("RedBlock") )
      	{
      		
      		isCrashed = true;
			GetComponent<AudioSource>().PlayOneShot(diconnectbodysounds);
      		
      		
      	}
  }
}

public TouchTracker BeginTracking(Touch touch)
{
	TouchTracker tracker = new TouchTracker(touch);
	trackers.Add(tracker);
	// Registers the tracker in both collections, keyed by fingerId, so Update can find it on later
	// frames.
	trackerLookup[touch.fingerId] = tracker;
	return tracker;
}

public void EndTracking(TouchTracker tracker)
{
	tracker.End();
	trackers.Remove(tracker);
	// A null entry makes the lookup in Update yield null, so a returning fingerId starts a fresh
	// tracker.
	trackerLookup[tracker.fingerId] = null;
}

public void OnGUI()
{
	showgui();
	// Etimer is computed after showgui, so the timer box shows the value from the previous GUI
	// pass.
	Etimer = (int)(timeDuration -  startTime);
}

public void showgui()
{
		// Whether "trailer" exists selects which of the paired outcome blocks below apply. Each
		// dialog is immediate-mode, so it is drawn on every pass while its condition holds.
		GameObject TrailerCar = GameObject.Find("trailer");
	if(gmstate == egamestate.play)
	{
		playstate();
	}
	
	if(!levelCompleted && !isCrashed && !isPaused)
	{
		// The clock runs only while no outcome or pause is active: 12.4 s since load gives
		// startTime 13 and Etimer 160 − 13 = 147.
		startTime = (int)(Time.timeSinceLevelLoad +1);
	}
	
	
	// Once startTime reaches timeDuration, timeOver latches and the timer box stops drawing.
	if(startTime < timeDuration)
	{
		GUI.Box(new Rect(0.72f*w,0.02f*h,200,40),"Time : "+Etimer,labels);
		
		
	}
	else
	{
		timeOver = true;
	}
	
	// With a trailer, success also needs TrailerParked; otherwise both bodies sleep and the
	// warning dialog offers only restart.
	if(TrailerCar != null && levelCompleted == true && !isCrashed )
	{
		if(TrailerParked == true )
		{
			// A time scale of 0 halts physics until Start runs again on reload.
			Time.timeScale = 0;
			transform.GetComponent<Rigidbody>().Sleep();
			if(TrailerParked == false)
			{
				GameObject.Find("trailer").GetComponent<Rigidbody>().Sleep();
			}
			// Score is the remaining seconds: budget 160 at startTime 100 scores 60. It is saved
			// under the scene name, and the next build index's "LockedLevel" key is written as
			// well.
			score = (int)(timeDuration -  startTime);
			PlayerPrefs.SetInt(Application.loadedLevelName, score); 
			PlayerPrefs.SetInt("LockedLevel"+(Application.loadedLevel+1),Application.loadedLevel+1);
			PlayerPrefs.Save(); 
			// A tuchsteering component must be on this object, or this GetComponent call returns
			// null and throws.
			GetComponent<tuchsteering>().enabled = false;
			gmstate = egamestate.nonplay;
			ShowDialog(eDialogs.Success);
		}
		else
		{
			transform.GetComponent<Rigidbody>().Sleep();
			GameObject.Find("trailer").GetComponent<Rigidbody>().Sleep();
			ShowDialog(eDialogs.warning);
		}
	}
	if(TrailerCar == null && levelCompleted && !isCrashed)
	{
			transform.GetComponent<Rigidbody>().Sleep();
			score = (int)(timeDuration -  startTime);
			PlayerPrefs.SetInt(Application.loadedLevelName, score); 
			// The no-trailer branch stores 1 as the unlock value instead of the level index.
			PlayerPrefs.SetInt("LockedLevel"+(Application.loadedLevel+1),1);
			PlayerPrefs.Save(); 
			GetComponent<tuchsteering>().enabled = false;
			gmstate = egamestate.nonplay;
			ShowDialog(eDialogs.Success);
	}
	
	// A crash with a trailer present freezes time; the no-trailer crash branch below only sleeps
	// the body.
	if(TrailerCar != null && !levelCompleted && isCrashed)
	{
			Time.timeScale = 0;
			transform.GetComponent<Rigidbody>().Sleep();
			if(TrailerParked == false)
			{
				GameObject.Find("trailer").GetComponent<Rigidbody>().Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Crashed);
	}
	if(TrailerCar == null && !levelCompleted && isCrashed)
	{
			transform.GetComponent<Rigidbody>().Sleep();
			print("crashed");
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Crashed);
	}
	
	// Time over sleeps the bodies but leaves Time.timeScale at 1.
	if(TrailerCar != null && timeOver && !isCrashed && !levelCompleted)
	{
			transform.GetComponent<Rigidbody>().Sleep();
			if(TrailerParked == false)
			{
				GameObject.Find("trailer").GetComponent<Rigidbody>().Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.TimeOver);
	}
	
	if(TrailerCar == null && timeOver && !isCrashed && !levelCompleted)
	{
			transform.GetComponent<Rigidbody>().Sleep();
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			print("time over");
			ShowDialog(eDialogs.TimeOver);
	}

	if(TrailerCar != null)
	{
		if(isPaused && !timeOver && !levelCompleted && !isCrashed)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			if(TrailerParked == false)
			{
				GameObject.Find("trailer").GetComponent<Rigidbody>().Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Paused);
			GameObject.Find("trailer").GetComponent<Rigidbody>().Sleep();
		}
	
		// The pause dialog also shows when the tractor is parked but the trailer is not.
		if(isPaused && !timeOver && levelCompleted && TrailerParked == false && !isCrashed)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			if(TrailerParked == false)
			{
				GameObject.Find("trailer").GetComponent<Rigidbody>().Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Paused);
			GameObject.Find("trailer").GetComponent<Rigidbody>().Sleep();
		}
	}
	
	if(TrailerCar == null && isPaused && !timeOver && !levelCompleted && !isCrashed)
	{
		transform.GetComponent<Rigidbody>().Sleep();
		gmstate = egamestate.nonplay;
		GetComponent<tuchsteering>().enabled = false;
		ShowDialog(eDialogs.Paused);
	}
	 

}
/// <summary>
/// Only the pause control is a real GUI.Button here; the forward, gear and brake images reflect
/// static flags read by other code.
/// </summary>
public void playstate()
{
		if(ForwardButtonPressed)
		{
			GUI.DrawTexture(btnForwardRect1,ForwardButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnForwardRect,ForwardButtonNormalText);
		}
		
		if(isParkingGear)
		{		
			GUI.DrawTexture(tglbtnParkingRect,ParkingToggleBtn);
		}
		else
		{
			GUI.DrawTexture(tglbtnParkingRect,ReverseToggleBtn);
		}
	
		if(BrakeButtonPressed)
		{
			GUI.DrawTexture(btnBrakeRect1,BrakeButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnBrakeRect,BrakeButtonNormalText);
		}
		
		// The GUI pause button matches the Escape path except for the audio pause, which
		// ShowDialog performs on every call.
		if (GUI.Button(pauseRect,"",PausedButtonStyle))
		{
			isPaused = true;
			timer = startTime;
			transform.GetComponent<Rigidbody>().Sleep();
		}
		// The skin is set after drawing, so it affects later GUI calls rather than these controls.
		GUI.skin = mainskin;	
	
}
/// <summary>
/// Every dialog is drawn inside GroupRect, the full design canvas. Buttons reload the scene, open
/// LevelsMenu, or load the next build index.
/// </summary>
public void ShowDialog(eDialogs dialog)
{
GetComponent<AudioSource>().Pause();
	if(dialog == eDialogs.Success)
	{
		GUI.BeginGroup(GroupRect);
		GUI.DrawTexture(new Rect(GetWidth(180),  GetHeight(40), GetWidth(440),  GetHeight(334)), TitleTexture);
		if (GUI.Button (new Rect(GetWidth(240),  GetHeight(260), GetWidth(130), GetHeight(44)), "", LevelsButtonStyle))
		{
			Application.LoadLevel("LevelsMenu");
		}
		
		if(GUI.Button(new Rect(GetWidth(330),  GetHeight(205), GetWidth(130),  GetHeight(44)),"",RestartButtonStyle))
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
		if (GUI.Button (new Rect(GetWidth(432),  GetHeight(260), GetWidth(130), GetHeight(44)), "", NextButtonStyle))
		{
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		
		GUI.EndGroup();
	}
	else if(dialog == eDialogs.warning)
	{
			GUI.BeginGroup(GroupRect);
		GUI.DrawTexture(new Rect(GetWidth(180),  GetHeight(40), GetWidth(440),  GetHeight(334)), warningtexture);
	
	
		if(GUI.Button(new Rect(GetWidth(260),  GetHeight(290), GetWidth(200),  GetHeight(54)),"",RestartButtonStyle))
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		GUI.EndGroup();
		
		
	}
	else if(dialog == eDialogs.Crashed)
	{
		GUI.BeginGroup(GroupRect);
		GUI.DrawTexture(new Rect(GetWidth(180),  GetHeight(40), GetWidth(440),  GetHeight(334)), levelfailedtxture);
		
		if(GUI.Button(new Rect(GetWidth(245),  GetHeight(225), GetWidth(130),  GetHeight(44)),"",RestartButtonStyle))
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		if (GUI.Button (new Rect(GetWidth(428),  GetHeight(225), GetWidth(130),  GetHeight(44)), "", LevelsButtonStyle))
		{
			Application.LoadLevel("LevelsMenu");
		}
		GUI.EndGroup();
	}
	else if(dialog == eDialogs.TimeOver)
	{
		GUI.BeginGroup(GroupRect);
		GUI.DrawTexture(new Rect(GetWidth(180),  GetHeight(40), GetWidth(440),  GetHeight(334)), levelfailedtxture);
		
		if(GUI.Button(new Rect(GetWidth(300),  GetHeight(150), GetWidth(200),  GetHeight(54)),"",RestartButtonStyle))
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		if (GUI.Button (new Rect(GetWidth(300),  GetHeight(250), GetWidth(200),  GetHeight(54)),"",LevelsButtonStyle))
		{
			Application.LoadLevel("LevelsMenu");
		}
		GUI.EndGroup();
	}
	else if(dialog == eDialogs.Paused)
	{
		GUI.BeginGroup(GroupRect);
		
		GUI.DrawTexture(new Rect(GetWidth(180),  GetHeight(50), GetWidth(440),  GetHeight(334)), LevelPausedTexture);
		if (GUI.Button (new Rect(GetWidth(240),  GetHeight(265), GetWidth(130), GetHeight(44)), "", ResumeButtonStyle))
		{
			isPaused = false;
			
			GetComponent<AudioSource>().clip = Idlesound;
			 GetComponent<AudioSource>().PlayDelayed(2); 
			gmstate = egamestate.play;
			// Adds the paused span to the budget: pausing at 40 and resuming at 55.2 s gives 160 +
			// 56.2 − 40 = 176.2, and Etimer continues at (int)(176.2 − 56) = 120.
			timeDuration = timeDuration + Time.timeSinceLevelLoad+1-timer;
		}
		if (GUI.Button (new Rect(GetWidth(330),  GetHeight(210), GetWidth(130),  GetHeight(44)), "",RestartButtonStyle))
		{
			
			Application.LoadLevel(Application.loadedLevelName);
		}
		if (GUI.Button (new Rect(GetWidth(432),  GetHeight(265), GetWidth(130), GetHeight(44)), "", LevelsButtonStyle))
		{
			
			Application.LoadLevel("LevelsMenu");
		}
		
		GUI.EndGroup();
	}
}

public void dialog()
{
	if(levelCompleted)
	{
		GUI.BeginGroup(GroupRect);
		// Unlike ShowDialog, this layout uses raw pixel offsets from the screen centre rather than
		// design units.
		GUI.DrawTexture(new Rect(Screen.width / 2 - 380,Screen.height / 2 - 230, 280, 300), TitleTexture);
		if(GUI.Button(new Rect(Screen.width / 2 - 300,Screen.height / 2 - 150, 100, 30), "", RestartButtonStyle))
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
		GUI.EndGroup();
	}
}

public void setCameraView()
{
	// Each call advances the view Normal → BackView → topview → steeringview → Normal. The first
	// two steps rebuild the camera pose from the car, and the last two offset the current pose, so
	// they depend on the step before them.
	if(cameraCurrentView == eCameraAngles.Normal)
	{
		print("normal view");
		CameraViewChanged = true;
		cemratuch = true;
		// A child named "Main Camera" is required; FindChild returns null otherwise and the call
		// throws.
		transform.FindChild("Main Camera").transform.position = transform.position;
		transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
		transform.FindChild("Main Camera").transform.rotation = transform.rotation;
		transform.FindChild("Main Camera").transform.Rotate( new Vector3(26.1409f, 180, 2.52682f) );
		// Places the camera 10 units along the car's forward axis and 6 units up from the car's
		// position.
		transform.FindChild("Main Camera").transform.position = transform.FindChild("Main Camera").transform.position + transform.forward * 10 + transform.up * 6;
		cameraCurrentView = eCameraAngles.BackView;
	}
	else if(cameraCurrentView == eCameraAngles.BackView)
	{
		cemratuch = false;
		
		transform.FindChild("Main Camera").transform.position = transform.position;
		transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
		transform.FindChild("Main Camera").transform.rotation = transform.rotation;
		transform.FindChild("Main Camera").transform.Rotate( new Vector3(13.1409f, 369.7499f, 1.52682f) );
		transform.FindChild("Main Camera").transform.position = transform.FindChild("Main Camera").transform.position + transform.forward * (-20) + transform.up * 3;
		cameraCurrentView = eCameraAngles.topview;
	}
	else if(cameraCurrentView == eCameraAngles.topview)
	{
		cemratuch = false;
		transform.FindChild("Main Camera").transform.Rotate( new Vector3(-21.80141f, 0,0) );
		transform.FindChild("Main Camera").transform.Translate(new Vector3 (0,14,8));
		transform.FindChild("Main Camera").transform.Rotate( new Vector3(70, 0,0) );
		cameraCurrentView = eCameraAngles.steeringview;
	}
	else if(cameraCurrentView == eCameraAngles.steeringview)
	{
		cemratuch = false;

		transform.FindChild("Main Camera").transform.Translate(new Vector3 (-5.8f,20,20.08f));
		transform.FindChild("Main Camera").transform.Rotate( new Vector3(75.7f, 177.5075f, -4.945145E-06f) );
		cameraCurrentView = eCameraAngles.Normal;
		// CameraViewChanged stays true from the first step until the cycle returns to Normal.
		CameraViewChanged = false;
		cameraCurrentView = eCameraAngles.Normal;
	}
}

// Parked: the vehicle stands within 0.8 of the area on x and on z, as dumperscript tests its parkingarea.
public bool IsParked(GameObject vehicle, GameObject area)
{
	// Height is ignored: offsets of 0.5 on x and 0.9 on z fail the test.
	return vehicle != null && area != null && Mathf.Abs(vehicle.transform.position.x - area.transform.position.x) <= 0.8f && Mathf.Abs(vehicle.transform.position.z - area.transform.position.z) <= 0.8f;
}

/// <summary>
/// Above the max RPM it picks the lowest gear where left-wheel rpm times the ratio is under the
/// max. With ratios {3, 2, 1}, max 300 and 120 rpm, that is gear 1 (240). With no match the gear is
/// unchanged.
/// </summary>
public void ShiftGears()
{
	
	int i;
	if(EngineRPM >= MaxEngineRPM)
	{
	
		i = CurrentGear;
		for(int x = 0; x < GearRatio.Length; x++)
		{
			if(FrontLeftWheel.rpm * GearRatio[x] < MaxEngineRPM)
			{
			
				i = x;
				break;
			}
		}
		
		CurrentGear = i;
	}
	if(EngineRPM <= MinEngineRPM)
	{
		i = CurrentGear;
		// Below the min it searches from the top gear down: 40 rpm with ratios {3, 2, 1} and min
		// 100 selects gear 0 (120).
		for(int y = GearRatio.Length-1; y >= 0; y--)
		{
			if(FrontLeftWheel.rpm * GearRatio[y] > MinEngineRPM)
			{
				i = y;
				break;
			}
		}
		CurrentGear = i;
	}
}

/// <summary>
/// Maps a height in 480-unit design space to pixels, truncated: 240 on a 1080-pixel screen gives
/// 540.
/// </summary>
public int GetHeight(float value)
{
	float ratio = (value*100)/480;
	
	return (int)(Screen.height * ratio / 100);
}

/// <summary>
/// Same mapping for widths on an 800-unit design width: 400 on a 1920-pixel screen gives 960.
/// </summary>
public int GetWidth(float value)
{
	float ratio = (value*100)/800;
	
	return (int)(Screen.width * ratio / 100);
}
}
