/*
 * Drives a player truck through two front WheelColliders and runs the level's on-screen controls,
 * timer and end-of-level dialogs. Update reads public static input values (throttle, brake,
 * steering axis), turns wheel rpm into engine rpm, shifts gears, sets torque and steering, and
 * tracks touches per finger. It also tests whether the selected truck sits within 0.8 units of the
 * "parkingarea" object in x and z. OnGUI does nothing until Controller.start is set. After that,
 * showgui draws the controls during play. On completion, crash, time-out or pause, showgui freezes
 * time, puts the rigidbody to sleep and shows a dialog through ShowDialog. Start has to run first,
 * because it loads every texture, button style and screen rect that the GUI code draws with.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]
public class dumperscript1 : MonoBehaviour
{
	[NonSerialized]
	private static int iTime;

	/// <summary>
	/// Records the scene index and a first startTime, truncated to whole seconds. Once
	/// Controller.start is set, showgui overwrites startTime on every GUI call.
	/// </summary>
	public virtual void Awake ()
	{
		level = Application.loadedLevel;
		startTime = (int) Time.time;
	}

	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public float[] GearRatio;

	public int CurrentGear;

	public GUIStyle labels;

	private Texture ForwardButtonNormalText;

	private Texture ForwardButtonActiveText;

	private Texture2D TitleTexture;

	private Texture2D levelfailedtxture;

	private Texture2D LevelPausedTexture;

	private Texture ParkingToggleBtn;

	private Texture TimerBackground;

	private Texture CoinBG;

	private Texture ReverseToggleBtn;

	public GUIStyle RestartButtonStyle;

	public GUIStyle LevelsButtonStyle;

	public GUIStyle NextButtonStyle;

	public GUIStyle PausedButtonStyle;

	public GUIStyle HaronButtonStyle;

	public GUIStyle ResumeButtonStyle;

	private Texture BrakeButtonNormalText;

	private Texture BrakeButtonActiveText;

	/// <summary>
	/// Public static flags and values are shared through the class rather than the instance. This
	/// class reads the button flags, simplevaue, brakevaue and xAxis, and writes isCrashed,
	/// TrailerParked and CameraViewChanged. Statics keep their values across scene loads, which is
	/// why Start resets some of them.
	/// </summary>
	[NonSerialized]
	public static bool isParkingGear = true;

	[NonSerialized]
	public static bool ForwardButtonPressed;

	[NonSerialized]
	public static bool BackwardButtonPressed;

	[NonSerialized]
	public static bool crashed = true;

	[NonSerialized]
	public static bool cemratuch = true;

	[NonSerialized]
	public static bool CameraViewChanged;

	[NonSerialized]
	public static bool BrakeButtonPressed;

	private bool levelCompleted;

	[NonSerialized]
	public static bool isCrashed;

	private bool timeOver;

	/// <summary>
	/// Control rects are set in Start from an 800x480 reference layout and scaled to the current
	/// screen.
	/// </summary>
	[NonSerialized]
	public static Rect btnForwardRect;

	[NonSerialized]
	public static Rect btnForwardRect1;

	[NonSerialized]
	public static Rect btnBackwardRect;

	[NonSerialized]
	public static Rect tglbtnParkingRect;

	[NonSerialized]
	public static Rect btnBrakeRect;

	[NonSerialized]
	public static Rect btnBrakeRect1;

	private Rect GroupRect;

	private Rect CameraRect;

	private Rect pauseRect;

	private Rect HaronRect;

	private Rect DialogBoxRect;

	private AudioClip Haronsound;

	public GameObject truckengin;

	private int score;

	[NonSerialized]
	public static bool TrailerParked;

	/// <summary>
	/// trackers holds the live touch trackers and trackerLookup maps fingerId to tracker.
	/// BeginTracking and EndTracking update both together.
	/// </summary>
	public ArrayList trackers;

	public Hashtable trackerLookup;

	/// <summary>
	/// One-shot guard, because showgui runs on every OnGUI call. It makes the interstitial and
	/// banner show at most once across the success, crash and time-over paths.
	/// </summary>
	private bool isDeathAds = true;

	/// <summary>
	/// Stops the level's score, unlock and coin total from being written to PlayerPrefs more than
	/// once.
	/// </summary>
	private bool ScoreUpdate;

	public float EngineTorque = 50f;

	public float MaxEngineRPM = 300f;

	public float MinEngineRPM = 100f;

	/// <summary>
	/// simplevaue scales motor torque and brakevaue is added to brake torque each frame.
	/// </summary>
	[NonSerialized]
	public static float simplevaue;

	[NonSerialized]
	public static float brakevaue;

	private float EngineRPM;

	public GUISkin mainskin;

	private bool doWindow0;

	private gamestate1 gmstate = gamestate1.play;

	[NonSerialized]
	public static float xAxis;

	private AudioClip enginstartsound;

	public AudioClip Idlesound;

	/// <summary>
	/// Because this is never reset, the pause dialog calls audio.Pause only the first time it
	/// appears. The pause button and Escape already pause audio on their own.
	/// </summary>
	private bool ispauseads = true;

	private bool isPaused;

	private bool isAdCalled;

	private bool issleepede;

	private int w;

	private int h;

	/// <summary>
	/// After start, this holds whole seconds since level load minus a 6 second offset.
	/// </summary>
	private int startTime;

	/// <summary>
	/// Seconds left, shown on the HUD. It is computed after showgui, so the HUD draws the value
	/// from the previous GUI call.
	/// </summary>
	private int Etimer;

	/// <summary>
	/// A snapshot of startTime taken at pause. Resume uses it to extend timeDuration.
	/// </summary>
	private int timer;

	/// <summary>
	/// The time limit in seconds. Resuming from pause adds the counted pause interval to it.
	/// </summary>
	public double timeDuration = 160;

	public ConfigurableJoint myJoint;

	private int level;

	public dumperscript1 ()
	{
		trackers = new ArrayList();
		trackerLookup = new Hashtable();
	}

	public virtual void Start ()
	{
		AdsManager.HideBanner();
		// If the Sound preference is any value other than "On" or "Off", the listener volume is
		// left as it is.
		if (PlayerPrefs.GetString("Sound") == "On")
			AudioListener.volume = 1;
		else if (PlayerPrefs.GetString("Sound") == "Off")
			AudioListener.volume = 0;
		
		// Static state survives reloading the scene, so the crash flag is cleared here. Every
		// dialog sets timeScale to 0, so time is also restarted here.
		isCrashed = false;
		Time.timeScale = 1;
		w = Screen.width;
		h = Screen.height;
		TrailerParked = false;
		// Lowering the centre of mass makes the truck less likely to tip over.
		rigidbody.centerOfMass = new Vector3(0, -0.5f, 0);
		Haronsound = Resources.Load("Car Horn") as AudioClip;
		ForwardButtonNormalText = (Texture) Resources.Load("accelerator");
		ForwardButtonActiveText = (Texture) Resources.Load("accelerator");
		ParkingToggleBtn = (Texture) Resources.Load("parking");
		TimerBackground = (Texture) Resources.Load("timer");
		CoinBG = (Texture) Resources.Load("timerds");
		ReverseToggleBtn = (Texture) Resources.Load("reverse");
		BrakeButtonNormalText = (Texture) Resources.Load("brake");
		BrakeButtonActiveText = (Texture) Resources.Load("brake");
		TitleTexture = (Texture2D) Resources.Load("level-cmplted-frame");
		levelfailedtxture = (Texture2D) Resources.Load("failed-frame");
		enginstartsound = (AudioClip) Resources.Load("startsound");
		LevelPausedTexture = (Texture2D) Resources.Load("pause-menu-frame");
		RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
		RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
		RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");
		LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
		LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
		LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");
		NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
		NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
		NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
		PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause");
		PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause");
		PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause");
		HaronButtonStyle.normal.background = (Texture2D)Resources.Load("horn");
		HaronButtonStyle.hover.background = (Texture2D)Resources.Load("horn_h");
		HaronButtonStyle.active.background = (Texture2D)Resources.Load("horn_h");
		ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
		ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
		ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
		// Rects use reference coordinates. For example, GetWidth(730) on a 1920-pixel-wide screen
		// gives 1752. The "1" variants are the pressed images, drawn 10 reference units shorter.
		btnForwardRect = new Rect(GetWidth(730), GetHeight(305), GetWidth(60), GetHeight(120));
		btnForwardRect1 = new Rect(GetWidth(730), GetHeight(305), GetWidth(60), GetHeight(110));
		btnBrakeRect = new Rect(GetWidth(600), GetHeight(365), GetWidth(120), GetHeight(59));
		btnBrakeRect1 = new Rect(GetWidth(600), GetHeight(365), GetWidth(120), GetHeight(49));
		btnBackwardRect = new Rect(GetWidth(180), GetHeight(185), GetWidth(100), GetHeight(69));
		tglbtnParkingRect = new Rect(GetWidth(670), GetHeight(120), GetWidth(100), GetHeight(80));
		GroupRect = new Rect(0, 0, GetWidth(800), GetHeight(480));
		// Unlike the other rects, this one is in raw pixels and is not scaled.
		DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300, 300);
		CameraRect = new Rect(GetWidth(730), GetHeight(10), GetWidth(60), GetHeight(59));
		pauseRect = new Rect(GetWidth(730), GetHeight(8), GetWidth(60), GetHeight(59));
		HaronRect = new Rect(GetWidth(30), GetHeight(120), GetWidth(60), GetHeight(60));
		CameraViewChanged = false;
		labels.normal.textColor = Color.yellow;
		labels.fontSize = GetWidth(36);
		labels.font = (Font) Resources.Load("Courier");
		myJoint = (ConfigurableJoint) GetComponent("ConfigurableJoint");
		// The start sound plays once. The idle clip is queued to begin 2 seconds later.
		audio.PlayOneShot(enginstartsound);
		audio.clip = Idlesound;
		audio.PlayDelayed(2);
	}

	public virtual void Update ()
	{
		// Controller.woodfall at 5 or below counts as a crash, the same as hitting traffic.
		if (Controller.woodfall <= 5)
			isCrashed = true;
		
		// Objects are looked up by name every frame. If the PlayerCar preference matches none of
		// the three names, truckengin keeps whatever it already holds.
		GameObject parkingar = GameObject.Find("parkingarea");
		if (PlayerPrefs.GetString("PlayerCar") == "kipplader")
			truckengin = GameObject.Find("kipplader");
		else if (PlayerPrefs.GetString("PlayerCar") == "kipplader1")
			truckengin = GameObject.Find("kipplader1");
		else if (PlayerPrefs.GetString("PlayerCar") == "Logger")
			truckengin = GameObject.Find("Truck");
		
		// The keyboard brake sets a base of 30 or 0 each frame. Setting it every frame matters
		// because brakevaue is added on top further down.
		if (Input.GetKey("space"))
		{
			FrontLeftWheel.brakeTorque = 30;
			FrontRightWheel.brakeTorque = 30;
		}
		else
		{
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
		}
		
		// During play, Escape pauses the game and snapshots the timer. While a success, crash or
		// time-over dialog shows, Escape loads LevelsMenu instead. While paused, Escape is
		// ignored.
		if (Input.GetKeyDown(KeyCode.Escape) && !isPaused)
		{
			if (gmstate == gamestate1.play)
			{
				isPaused = true;
				audio.Pause();
				timer = startTime;
				transform.rigidbody.Sleep();
			
				AdsManager.ShowAdmobInterstitial();
		
				AdsManager.ShowBanner();
			}
			else Application.LoadLevel("LevelsMenu");
			             
		}
		
		// Drag grows with speed: 25 m/s gives a drag of 0.1.
		rigidbody.drag = rigidbody.velocity.magnitude / 250;
		// Engine rpm is the average front-wheel rpm times the current gear ratio. For example,
		// wheel rpms of 100 and 120 at ratio 2 give 220.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear];
		ShiftGears();
		// Pitch is 1 plus |rpm / MaxEngineRPM|, capped at 2. For example, 150 / 300 gives 1.5.
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;
		if (audio.pitch > 2)
			audio.pitch = 2;
		
		// Completion is a square test of ±0.8 in x and z, and height is ignored. Once
		// levelCompleted is set, nothing here clears it.
		if (truckengin.transform.position.x > parkingar.transform.position.x + 0.8f)
			;
		else if (truckengin.transform.position.x < parkingar.transform.position.x - 0.8f)
			;
		else if (truckengin.transform.position.z > parkingar.transform.position.z + 0.8f)
			;
		else if (truckengin.transform.position.z < parkingar.transform.position.z - 0.8f)
			;
		else levelCompleted = true;
		if (Controller.start)
		{
			// Torque is negative, shrinks as the gear ratio grows, and is scaled by the throttle
			// value. For example, 50 / 2 × 1 gives -25.
			FrontLeftWheel.motorTorque = -EngineTorque / GearRatio[CurrentGear] * simplevaue;
			FrontRightWheel.motorTorque = -EngineTorque / GearRatio[CurrentGear] * simplevaue;
			// Steering mode gives 10 degrees per unit of xAxis. Accelerometer mode gives 15
			// degrees per unit of tilt. Any other preference leaves the steer angle unchanged.
			if (PlayerPrefs.GetString("TurnControl") == "steering")
			{
				GetComponent<dumpertuchsteering1>().enabled = true;
				FrontLeftWheel.steerAngle = 10 * xAxis;
				FrontRightWheel.steerAngle = 10 * xAxis;
			}
			
			if (PlayerPrefs.GetString("TurnControl") == "accelometer")
			{
				GetComponent<dumpertuchsteering1>().enabled = false;
				FrontLeftWheel.steerAngle = 15 * Input.acceleration.x;
				FrontRightWheel.steerAngle = 15 * Input.acceleration.x;
			}
			
			FrontLeftWheel.brakeTorque += brakevaue;
			FrontRightWheel.brakeTorque += brakevaue;
		}
		
		// Each frame, every tracker is cleaned, live touches update or create trackers, and
		// trackers that are still not isDirty are then ended. Removal goes through a separate list
		// because an ArrayList cannot be changed while it is enumerated.
		foreach (dumperTouchTracker1 tracker in trackers)
			tracker.Clean();
		
		foreach (Touch touch in Input.touches)
		{
			// A Hashtable returns null for a missing key. EndTracking also leaves null entries, so
			// both cases start a new tracker.
			dumperTouchTracker1 tracker = (dumperTouchTracker1) trackerLookup[touch.fingerId];
			if (tracker != null)
				tracker.Update(touch);
			else tracker = BeginTracking(touch);
		}
		
		ArrayList removeList = new ArrayList();
		foreach (dumperTouchTracker1 tracker in trackers)
			if (!tracker.isDirty)
				removeList.Add(tracker);
		
		foreach (dumperTouchTracker1 tracker in removeList)
			EndTracking(tracker);
	}

	/// <summary>
	/// Any contact with a collider tagged "trafic" marks the run as crashed.
	/// </summary>
	public virtual void OnCollisionEnter (Collision collision)
	{
		foreach (ContactPoint contact in collision.contacts)
			if (contact.otherCollider.tag.Equals("trafic"))
				isCrashed = true;
	}

	public virtual dumperTouchTracker1 BeginTracking (Touch touch)
	{
		dumperTouchTracker1 tracker = new dumperTouchTracker1(touch);
		trackers.Add(tracker);
		trackerLookup[touch.fingerId] = tracker;
		return tracker;
	}

	/// <summary>
	/// The lookup entry is set to null rather than removed. Update treats a null entry the same as
	/// an absent finger.
	/// </summary>
	public virtual void EndTracking (dumperTouchTracker1 tracker)
	{
		tracker.End();
		trackers.Remove(tracker);
		trackerLookup[tracker.fingerId] = null;
	}

	/// <summary>
	/// Unity can call OnGUI several times per frame, one call per GUI event. That is why showgui
	/// relies on one-shot flags such as isDeathAds, ScoreUpdate and ispauseads.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (Controller.start)
		{
			showgui();
			Etimer = (int) (timeDuration - startTime);
		}
	}

	public virtual void showgui ()
	{
		// While playing, the on-screen controls are drawn and time and steering input are switched
		// back on. This is what lets a resume take effect.
		if (gmstate == gamestate1.play)
		{
			playstate();
			Time.timeScale = 1;
			GetComponent<dumpertuchsteering1>().enabled = true;
		}
		
		// Success needs the truck parked, not crashed and not paused. Time stops and the rigidbody
		// sleeps so the truck stays where it is under the dialog.
		if (levelCompleted && !isCrashed && !isPaused)
		{
			Time.timeScale = 0;
			transform.rigidbody.Sleep();
			// The score is the number of whole seconds left when the level ends.
			score = (int) (timeDuration - startTime);
			// Only scene indexes below 9 save progress. For example, on scene 3 it stores the
			// score under the scene name, sets "LockedLevel4" to 4, and adds woodfall to
			// TOTALCOINS.
			if (Application.loadedLevel < 9 && !ScoreUpdate)
			{
				PlayerPrefs.SetInt(Application.loadedLevelName, score);
				PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
				PlayerPrefs.SetInt("TOTALCOINS", PlayerPrefs.GetInt("TOTALCOINS") + Controller.woodfall);
				PlayerPrefs.Save();
				ScoreUpdate = true;
			}
			
			GetComponent<dumpertuchsteering1>().enabled = false;
			gmstate = gamestate1.nonplay;
			if (isDeathAds)
			{
				
				AdsManager.ShowAdmobInterstitial();
				AdsManager.ShowBanner();
				isDeathAds = false;
			}
			
			ShowDialog(Dialogs1.Success);
			audio.Pause();
		}
		else if (isCrashed && !isPaused && !levelCompleted)
		{
			transform.rigidbody.Sleep();
			Time.timeScale = 0;
			GetComponent<dumpertuchsteering1>().enabled = false;
			if (isDeathAds)
			{
				
				AdsManager.ShowAdmobInterstitial();
				AdsManager.ShowBanner();
				isDeathAds = false;
			}
			
			gmstate = gamestate1.nonplay;
			ShowDialog(Dialogs1.Crashed);
		}
		
		// The 6 second offset delays the countdown. For example, 20 s after load startTime is 14,
		// so Etimer is 160 - 14 = 146.
		startTime = (int) (Time.timeSinceLevelLoad - 6);
		// When startTime reaches timeDuration, timeOver is set. It is never cleared, so the
		// time-over dialog stays.
		if (Controller.start)
			if (startTime < timeDuration)
			{
				labels.fontSize = TimerFormat.getFontSize(22);
				labels.font = (Font) Resources.Load("Courier");
				if (!isCrashed && !isPaused && !levelCompleted)
				{
					// The timer and woodfall count are drawn only while no dialog is showing.
					GUI.Box(new Rect(0.06f * w, 0.04f * h, 200, 40), "" + TimerFormat.FormatTime(Etimer), labels);
					GUI.Box(new Rect(0.06f * w, 0.14f * h, 200, 40), "" + Controller.woodfall, labels);
				}
			}
			else timeOver = true;
		
		// Time-out stops play unless a crash is already being shown.
		if (timeOver && !isCrashed)
		{
			transform.rigidbody.Sleep();
			Time.timeScale = 0;
			GetComponent<dumpertuchsteering1>().enabled = false;
			gmstate = gamestate1.nonplay;
			if (isDeathAds)
			{
				
				AdsManager.ShowAdmobInterstitial();
				AdsManager.ShowBanner();
				isDeathAds = false;
			}
			
			ShowDialog(Dialogs1.TimeOver);
			audio.Pause();
		}
		
		// The pause dialog keeps showing each call until Resume clears isPaused.
		if (isPaused && !timeOver && !isCrashed)
		{
			transform.rigidbody.Sleep();
			Time.timeScale = 0;
			GetComponent<dumpertuchsteering1>().enabled = false;
			gmstate = gamestate1.nonplay;
			ShowDialog(Dialogs1.Paused);
			if (ispauseads)
			{
				audio.Pause();
				ispauseads = false;
			}
		}
	}

	/// <summary>
	/// Audio paused by a dialog restarts here once play resumes.
	/// </summary>
	public virtual void playstate ()
	{
		if (!audio.isPlaying)
			audio.Play();
		
		if (ForwardButtonPressed)
			GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
		else GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
		if (isParkingGear)
			GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
		else GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
		if (BrakeButtonPressed)
			GUI.DrawTexture(btnBrakeRect1, BrakeButtonActiveText);
		else GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
		GUI.Label(new Rect(Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.13f, Screen.height * 0.1f), TimerBackground);
		GUI.Label(new Rect(Screen.width * 0.02f, Screen.height * 0.12f, Screen.width * 0.13f, Screen.height * 0.1f), CoinBG);
		
		// The pause button does the same as Escape during play: it pauses audio, snapshots the
		// timer and puts the rigidbody to sleep.
		if (GUI.Button(pauseRect, String.Empty, PausedButtonStyle))
		{
			isPaused = true;
			audio.Pause();
			timer = startTime;
			transform.rigidbody.Sleep();
		}
		
		if (GUI.Button(HaronRect, String.Empty, HaronButtonStyle))
			audio.PlayOneShot(Haronsound);
		
		// The skin is set last, so it applies to GUI calls made after playstate.
		GUI.skin = mainskin;
	}

	/// <summary>
	/// Each dialog draws a full-screen frame inside GroupRect and places its buttons in 800x480
	/// reference coordinates.
	/// </summary>
	public virtual void ShowDialog (Dialogs1 dialog)
	{
		if (dialog == Dialogs1.Success)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), TitleTexture);
			if (GUI.Button(new Rect(GetWidth(550), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, LevelsButtonStyle))
				Application.LoadLevel("MainMenu");
			
			if (GUI.Button(new Rect(GetWidth(325), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, RestartButtonStyle))
				Application.LoadLevel(Application.loadedLevelName);
			
			// Next loads the scene at the following build index.
			if (GUI.Button(new Rect(GetWidth(100), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, NextButtonStyle))
				Application.LoadLevel(Application.loadedLevel + 1);
			
			GUI.EndGroup();
		}
		else if (dialog == Dialogs1.Crashed)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), levelfailedtxture);
			if (GUI.Button(new Rect(GetWidth(150), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
				isCrashed = false;
			}
			
			if (GUI.Button(new Rect(GetWidth(450), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, LevelsButtonStyle))
				Application.LoadLevel("MainMenu");
			
			GUI.EndGroup();
		}
		else if (dialog == Dialogs1.TimeOver)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), levelfailedtxture);
			if (GUI.Button(new Rect(GetWidth(150), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, RestartButtonStyle))
				Application.LoadLevel(Application.loadedLevelName);
			
			if (GUI.Button(new Rect(GetWidth(450), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, LevelsButtonStyle))
				Application.LoadLevel("MainMenu");
			
			GUI.EndGroup();
		}
		else if (dialog == Dialogs1.Paused)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), LevelPausedTexture);
			if (GUI.Button(new Rect(GetWidth(100), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, ResumeButtonStyle))
			{
				isPaused = false;
				gmstate = gamestate1.play;
				// Resume extends the limit by the difference between the current counted time and
				// the pause snapshot. This keeps the remaining time steady across the pause.
				timeDuration += Time.timeSinceLevelLoad - 6 - timer;
			}
			
			if (GUI.Button(new Rect(GetWidth(325), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, RestartButtonStyle))
				Application.LoadLevel(Application.loadedLevelName);
			
			if (GUI.Button(new Rect(GetWidth(550), GetHeight(230), GetWidth(167), GetHeight(73)), String.Empty, LevelsButtonStyle))
				Application.LoadLevel("MainMenu");
			
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Gears change only outside the rpm band. For an upshift it picks the lowest index whose ratio
	/// times the left wheel rpm falls below the maximum. For a downshift it picks the highest index
	/// that stays above the minimum. Example with ratios [4, 2, 1], wheel rpm 100 and a maximum of
	/// 300: gear 0 gives 400, which is too high, so gear 1 is chosen at 200. If no ratio fits, the
	/// gear is kept.
	/// </summary>
	public virtual void ShiftGears ()
	{
		int AppropriateGear;
		if (EngineRPM >= MaxEngineRPM)
		{
			AppropriateGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++)
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					AppropriateGear = i;
					break;
				}
			
			CurrentGear = AppropriateGear;
		}
		
		if (EngineRPM <= MinEngineRPM)
		{
			AppropriateGear = CurrentGear;
			for (int j = GearRatio.Length - 1; j >= 0; j--)
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
				{
					AppropriateGear = j;
					break;
				}
			
			CurrentGear = AppropriateGear;
		}
	}

	/// <summary>
	/// Scales a value from the 480-unit reference height to the screen. For example, 240 on a
	/// 1080-pixel screen gives 540.
	/// </summary>
	public virtual int GetHeight (float value)
	{
		float ratio = (value * 100) / 480;
		return (int) (Screen.height * ratio / 100);
	}

	/// <summary>
	/// Scales a value from the 800-unit reference width to the screen, truncating to a whole pixel.
	/// </summary>
	public virtual int GetWidth (float value)
	{
		float ratio = (value * 100) / 800;
		return (int) (Screen.width * ratio / 100);
	}
}
