using System;
using System.Collections;

using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class dumperscript1 : MonoBehaviour
{
	[NonSerialized]
	private static int iTime;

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

	public ArrayList trackers;

	public Hashtable trackerLookup;

	private bool isDeathAds = true;

	private bool ScoreUpdate;

	public float EngineTorque = (float) 50;

	public float MaxEngineRPM = (float) 300;

	public float MinEngineRPM = (float) 100;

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

	private bool ispauseads = true;

	private bool isPaused;

	private bool isAdCalled;

	private bool issleepede;

	private int w;

	private int h;

	private int startTime;

	private int Etimer;

	private int timer;

	public double timeDuration = (double) 160;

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
		if (PlayerPrefs.GetString("Sound") == "On")
			AudioListener.volume = (float) 1;
		else if (PlayerPrefs.GetString("Sound") == "Off")
			AudioListener.volume = (float) 0;
		
		isCrashed = false;
		Time.timeScale = (float) 1;
		w = Screen.width;
		h = Screen.height;
		TrailerParked = false;
		((Transform) ((Component) this).transform).rigidbody.centerOfMass = new Vector3((float) 0, - 0.5f, (float) 0);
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
		btnForwardRect = new Rect((float) GetWidth((float) 730), (float) GetHeight((float) 305), (float) GetWidth((float) 60), (float) GetHeight((float) 120));
		btnForwardRect1 = new Rect((float) GetWidth((float) 730), (float) GetHeight((float) 305), (float) GetWidth((float) 60), (float) GetHeight((float) 110));
		btnBrakeRect = new Rect((float) GetWidth((float) 600), (float) GetHeight((float) 365), (float) GetWidth((float) 120), (float) GetHeight((float) 59));
		btnBrakeRect1 = new Rect((float) GetWidth((float) 600), (float) GetHeight((float) 365), (float) GetWidth((float) 120), (float) GetHeight((float) 49));
		btnBackwardRect = new Rect((float) GetWidth((float) 180), (float) GetHeight((float) 185), (float) GetWidth((float) 100), (float) GetHeight((float) 69));
		tglbtnParkingRect = new Rect((float) GetWidth((float) 670), (float) GetHeight((float) 120), (float) GetWidth((float) 100), (float) GetHeight((float) 80));
		GroupRect = new Rect((float) 0, (float) 0, (float) GetWidth((float) 800), (float) GetHeight((float) 480));
		DialogBoxRect = new Rect((float) (Screen.width / 2 - 380), (float) (Screen.height / 2 - 250), (float) 300, (float) 300);
		CameraRect = new Rect((float) GetWidth((float) 730), (float) GetHeight((float) 10), (float) GetWidth((float) 60), (float) GetHeight((float) 59));
		pauseRect = new Rect((float) GetWidth((float) 730), (float) GetHeight((float) 8), (float) GetWidth((float) 60), (float) GetHeight((float) 59));
		HaronRect = new Rect((float) GetWidth((float) 30), (float) GetHeight((float) 120), (float) GetWidth((float) 60), (float) GetHeight((float) 60));
		CameraViewChanged = false;
		labels.normal.textColor = Color.yellow;
		labels.fontSize = GetWidth((float) 36);
		labels.font = (Font) Resources.Load("Courier");
		myJoint = (ConfigurableJoint) ((Component) this).GetComponent("ConfigurableJoint");
		((Component) this).audio.PlayOneShot(enginstartsound);
		((Component) this).audio.clip = Idlesound;
		((Component) this).audio.PlayDelayed((float) 2);
	}

	public virtual void Update ()
	{
		if ((float) Controller.woodfall <= (float) 5)
			isCrashed = true;
		
		GameObject parkingar = GameObject.Find("parkingarea");
		if (PlayerPrefs.GetString("PlayerCar") == "kipplader")
			truckengin = GameObject.Find("kipplader");
		else if (PlayerPrefs.GetString("PlayerCar") == "kipplader1")
			truckengin = GameObject.Find("kipplader1");
		else if (PlayerPrefs.GetString("PlayerCar") == "Logger")
			truckengin = GameObject.Find("Truck");
		
		if (Input.GetKey("space"))
		{
			int brakingPower;
			brakingPower = (int) 30;
			((WheelCollider) this.FrontLeftWheel).brakeTorque = (float) brakingPower;
			((WheelCollider) this.FrontRightWheel).brakeTorque = (float) brakingPower;
		}
		else
		{
			((WheelCollider) this.FrontLeftWheel).brakeTorque = (float) 0;
			((WheelCollider) this.FrontRightWheel).brakeTorque = (float) 0;
		}
		
		if (((bool) Input.GetKeyDown(KeyCode.Escape)) && !((bool) isPaused))
		{
			if (gmstate == gamestate1.play)
			{
				isPaused = true;
				((Component) this).audio.Pause();
				timer = (int) startTime;
				((Transform) ((Component) this).transform).rigidbody.Sleep();
			
				AdsManager.ShowAdmobInterstitial();
		
				AdsManager.ShowBanner();
			}
			else Application.LoadLevel("LevelsMenu");
			             
		}
		
		((Component) this).rigidbody.drag = (float) ((Component) this).rigidbody.velocity.magnitude / 250;
		EngineRPM = (((WheelCollider) this.FrontLeftWheel).rpm + ((WheelCollider) this.FrontRightWheel).rpm) / 2 * ((float) this.GearRatio[this.CurrentGear]);
		ShiftGears();
		((Component) this).audio.pitch = (float) Mathf.Abs(((float) this.EngineRPM) / ((float) this.MaxEngineRPM)) + (float) 1;
		if (((double) ((Component) this).audio.pitch) > ((double) 2))
			((Component) this).audio.pitch = (float) 2;
		
		if (((Transform) truckengin.transform).position.x > ((Transform) parkingar.transform).position.x + 0.8f)
			;
		else if (((Transform) truckengin.transform).position.x < ((Transform) parkingar.transform).position.x - 0.8f)
			;
		else if (((Transform) truckengin.transform).position.z > ((Transform) parkingar.transform).position.z + 0.8f)
			;
		else if (((Transform) truckengin.transform).position.z < ((Transform) parkingar.transform).position.z - 0.8f)
			;
		else levelCompleted = true;
		if (Controller.start)
		{
			((WheelCollider) this.FrontLeftWheel).motorTorque = -((float) EngineTorque) / ((float) this.GearRatio[this.CurrentGear]) * ((float) simplevaue);
			((WheelCollider) this.FrontRightWheel).motorTorque = -((float) EngineTorque) / ((float) this.GearRatio[this.CurrentGear]) * ((float) simplevaue);
			if (PlayerPrefs.GetString("TurnControl") == "steering")
			{
				((MonoBehaviour) (dumpertuchsteering1)  ((Component) this).GetComponent(typeof(dumpertuchsteering1))).enabled = true;
				((WheelCollider) this.FrontLeftWheel).steerAngle = (float) (10 * ((float) xAxis));
				((WheelCollider) this.FrontRightWheel).steerAngle = (float) (10 * ((float) xAxis));
			}
			
			if (PlayerPrefs.GetString("TurnControl") == "accelometer")
			{
				((MonoBehaviour) (dumpertuchsteering1)  ((Component) this).GetComponent(typeof(dumpertuchsteering1))).enabled = false;
				((WheelCollider) this.FrontLeftWheel).steerAngle = (float) (15 * Input.acceleration.x);
				((WheelCollider) this.FrontRightWheel).steerAngle = (float) (15 * Input.acceleration.x);
			}
			
			((WheelCollider) this.FrontLeftWheel).brakeTorque += (float) brakevaue;
			((WheelCollider) this.FrontRightWheel).brakeTorque += (float) brakevaue;
		}
		
		int i = Input.touchCount;
		dumperTouchTracker1 tracker;
		IEnumerator tempEnum_0 = UnityRuntimeServices.GetEnumerator(trackers);
		while (tempEnum_0.MoveNext())
		{
			object tempItem_0 = tempEnum_0.Current;
			if (!(tempItem_0 is dumperTouchTracker1))
				tempItem_0 = RuntimeServices.Coerce(tempItem_0, typeof(dumperTouchTracker1));
			tracker = (dumperTouchTracker1) tempItem_0;
			tracker.Clean();
			UnityRuntimeServices.Update(tempEnum_0, tracker);
		}
		
		int tempIndex_0 = 0;
		Touch[] tempArray_0 = Input.touches;
		int tempLength_0;
		for (tempLength_0 = ((Array) tempArray_0).Length; tempIndex_0 < tempLength_0; tempIndex_0++)
		{
			Touch touch = tempArray_0[tempIndex_0];
			object tempItem_1 = trackerLookup[touch.fingerId];
			if (!(tempItem_1 is dumperTouchTracker1))
				tempItem_1 = RuntimeServices.Coerce(tempItem_1, typeof(dumperTouchTracker1));
			dumperTouchTracker1 tracker_1 = (dumperTouchTracker1) tempItem_1;
			if (tracker_1 != null)
				tracker_1.Update(touch);
			else tracker_1 = BeginTracking(touch);
		}
		
		ArrayList removeList;
		removeList = new ArrayList();
		IEnumerator tempEnum_1 = UnityRuntimeServices.GetEnumerator(trackers);
		while (tempEnum_1.MoveNext())
		{
			object tempItem_2 = tempEnum_1.Current;
			if (!(tempItem_2 is dumperTouchTracker1))
				tempItem_2 = RuntimeServices.Coerce(tempItem_2, typeof(dumperTouchTracker1));
			dumperTouchTracker1 tracker_2 = (dumperTouchTracker1) tempItem_2;
			if (!tracker_2.isDirty)
			{
				removeList.Add(tracker_2);
				UnityRuntimeServices.Update(tempEnum_1, tracker_2);
			}
		}
		
		IEnumerator tempEnum_2 = UnityRuntimeServices.GetEnumerator(removeList);
		while (tempEnum_2.MoveNext())
		{
			object tempItem_3 = tempEnum_2.Current;
			if (!(tempItem_3 is dumperTouchTracker1))
				tempItem_3 = RuntimeServices.Coerce(tempItem_3, typeof(dumperTouchTracker1));
			dumperTouchTracker1 tracker_3 = (dumperTouchTracker1) tempItem_3;
			EndTracking(tracker_3);
			UnityRuntimeServices.Update(tempEnum_2, tracker_3);
		}
	}

	public virtual void OnCollisionEnter (Collision collision)
	{
		int tempIndex_0 = 0;
		ContactPoint[] tempArray_0 = collision.contacts;
		int tempLength_0;
		for (tempLength_0 = ((Array) tempArray_0).Length; tempIndex_0 < tempLength_0; tempIndex_0++)
		{
			ContactPoint contact = tempArray_0[tempIndex_0];
			if (((Component) contact.otherCollider).tag.Equals("trafic"))
				isCrashed = true;
		}
	}

	public virtual dumperTouchTracker1 BeginTracking (Touch touch)
	{
		dumperTouchTracker1 tracker = new dumperTouchTracker1(touch);
		trackers.Add(tracker);
		trackerLookup[touch.fingerId] = tracker;
		return tracker;
	}

	public virtual void EndTracking (dumperTouchTracker1 tracker)
	{
		tracker.End();
		trackers.Remove(tracker);
		trackerLookup[tracker.fingerId] = null;
	}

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
		if (gmstate == gamestate1.play)
		{
			playstate();
			Time.timeScale = (float) 1;
			((MonoBehaviour) (dumpertuchsteering1)  ((Component) this).GetComponent(typeof(dumpertuchsteering1))).enabled = true;
		}
		
		if (((bool) levelCompleted) && (!((bool) isCrashed)) && (!((bool) isPaused)))
		{
			Time.timeScale = (float) 0;
			((Transform) ((Component) this).transform).rigidbody.Sleep();
			score = (int) (timeDuration - startTime);
			if (Application.loadedLevel < 9 && !((bool) ScoreUpdate))
			{
				PlayerPrefs.SetInt((string) Application.loadedLevelName, (int) score);
				PlayerPrefs.SetInt((string) (RuntimeServices.op_Addition("LockedLevel", Application.loadedLevel + 1)), Application.loadedLevel + 1);
				PlayerPrefs.SetInt("TOTALCOINS", PlayerPrefs.GetInt("TOTALCOINS") + Controller.woodfall);
				PlayerPrefs.Save();
				ScoreUpdate = true;
			}
			
			((MonoBehaviour) (dumpertuchsteering1)  ((Component) this).GetComponent(typeof(dumpertuchsteering1))).enabled = false;
			gmstate = gamestate1.nonplay;
			if (isDeathAds)
			{
				
				AdsManager.ShowAdmobInterstitial();
				AdsManager.ShowBanner();
				isDeathAds = false;
			}
			
			ShowDialog(Dialogs1.Success);
			((Component) this).audio.Pause();
		}
		else if (((bool) isCrashed) && ((!((bool) isPaused)) && (!((bool) levelCompleted))))
		{
			((Transform) ((Component) this).transform).rigidbody.Sleep();
			Time.timeScale = (float) 0;
			((MonoBehaviour) (dumpertuchsteering1)  ((Component) this).GetComponent(typeof(dumpertuchsteering1))).enabled = false;
			if (isDeathAds)
			{
				
				AdsManager.ShowAdmobInterstitial();
				AdsManager.ShowBanner();
				isDeathAds = false;
			}
			
			gmstate = gamestate1.nonplay;
			ShowDialog(Dialogs1.Crashed);
		}
		
		startTime = (int) (Time.timeSinceLevelLoad - 6);
		if (Controller.start)
			if (!(startTime >= timeDuration))
			{
				labels.fontSize = TimerFormat.getFontSize((int) 22);
				labels.font = (Font) Resources.Load("Courier");
				if (!((bool) isCrashed) && !((bool) isPaused) && !((bool) levelCompleted))
				{
					GUI.Box(new Rect((float) (0.06f * w), (float) (0.04f * h), (float) 200, (float) 40), RuntimeServices.op_Addition(String.Empty, TimerFormat.FormatTime(Etimer)), labels);
					GUI.Box(new Rect((float) (0.06f * w), (float) (0.14f * h), (float) 200, (float) 40), RuntimeServices.op_Addition(String.Empty, Controller.woodfall), labels);
				}
			}
			else timeOver = true;
		
		if (((bool) timeOver) && (!((bool) isCrashed)))
		{
			((Transform) ((Component) this).transform).rigidbody.Sleep();
			Time.timeScale = (float) 0;
			((MonoBehaviour) (dumpertuchsteering1)  ((Component) this).GetComponent(typeof(dumpertuchsteering1))).enabled = false;
			gmstate = gamestate1.nonplay;
			if (isDeathAds)
			{
				
				AdsManager.ShowAdmobInterstitial();
				AdsManager.ShowBanner();
				isDeathAds = false;
			}
			
			ShowDialog(Dialogs1.TimeOver);
			((Component) this).audio.Pause();
		}
		
		if (((bool) isPaused) && (!((bool) timeOver)) && (!((bool) isCrashed)))
		{
			((Transform) ((Component) this).transform).rigidbody.Sleep();
			Time.timeScale = (float) 0;
			((MonoBehaviour) (dumpertuchsteering1)  ((Component) this).GetComponent(typeof(dumpertuchsteering1))).enabled = false;
			gmstate = gamestate1.nonplay;
			ShowDialog(Dialogs1.Paused);
			if (ispauseads)
			{
				((Component) this).audio.Pause();
				ispauseads = false;
			}
		}
	}

	public virtual void playstate ()
	{
		if (!((Component) this).audio.isPlaying)
			((Component) this).audio.Play();
		
		if (((bool) ForwardButtonPressed))
			GUI.DrawTexture((Rect) btnForwardRect1, (Texture) ForwardButtonActiveText);
		else GUI.DrawTexture((Rect) btnForwardRect, (Texture) ForwardButtonNormalText);
		if (((bool) isParkingGear))
			GUI.DrawTexture((Rect) tglbtnParkingRect, (Texture) ParkingToggleBtn);
		else GUI.DrawTexture((Rect) tglbtnParkingRect, (Texture) ReverseToggleBtn);
		if (((bool) BrakeButtonPressed))
			GUI.DrawTexture((Rect) btnBrakeRect1, (Texture) BrakeButtonActiveText);
		else GUI.DrawTexture((Rect) btnBrakeRect, (Texture) BrakeButtonNormalText);
		GUI.Label((Rect) new Rect((float) (Screen.width * 0.02f), (float) (Screen.height * 0.02f), (float) (Screen.width * 0.13f), (float) (Screen.height * 0.1f)), (Texture) TimerBackground);
		GUI.Label((Rect) new Rect((float) (Screen.width * 0.02f), (float) (Screen.height * 0.12f), (float) (Screen.width * 0.13f), (float) (Screen.height * 0.1f)), (Texture) CoinBG);
		
		if (GUI.Button((Rect) pauseRect, String.Empty, (GUIStyle) PausedButtonStyle))
		{
			isPaused = true;
			((Component) this).audio.Pause();
			timer = (int) startTime;
			((Transform) ((Component) this).transform).rigidbody.Sleep();
		}
		
		if (GUI.Button((Rect) HaronRect, String.Empty, (GUIStyle) HaronButtonStyle))
			((Component) this).audio.PlayOneShot(Haronsound);
		
		GUI.skin = (GUISkin) mainskin;
	}

	public virtual void ShowDialog (Dialogs1 dialog)
	{
		if (dialog == Dialogs1.Success)
		{
			GUI.BeginGroup((Rect) GroupRect);
			GUI.DrawTexture((Rect) new Rect((float) GetWidth((float) 0), (float) GetHeight((float) 0), (float) GetWidth((float) 800), (float) GetHeight((float) 480)), (Texture) TitleTexture);
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 550), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) LevelsButtonStyle))
				Application.LoadLevel("MainMenu");
			
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 325), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) RestartButtonStyle))
				Application.LoadLevel((string) Application.loadedLevelName);
			
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 100), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) NextButtonStyle))
				Application.LoadLevel(Application.loadedLevel + 1);
			
			GUI.EndGroup();
		}
		else if (dialog == Dialogs1.Crashed)
		{
			GUI.BeginGroup((Rect) GroupRect);
			GUI.DrawTexture((Rect) new Rect((float) GetWidth((float) 0), (float) GetHeight((float) 0), (float) GetWidth((float) 800), (float) GetHeight((float) 480)), (Texture) levelfailedtxture);
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 150), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) RestartButtonStyle))
			{
				Application.LoadLevel((string) Application.loadedLevelName);
				isCrashed = false;
			}
			
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 450), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) LevelsButtonStyle))
				Application.LoadLevel("MainMenu");
			
			GUI.EndGroup();
		}
		else if (dialog == Dialogs1.TimeOver)
		{
			GUI.BeginGroup((Rect) GroupRect);
			GUI.DrawTexture((Rect) new Rect((float) GetWidth((float) 0), (float) GetHeight((float) 0), (float) GetWidth((float) 800), (float) GetHeight((float) 480)), (Texture) levelfailedtxture);
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 150), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) RestartButtonStyle))
				Application.LoadLevel((string) Application.loadedLevelName);
			
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 450), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) LevelsButtonStyle))
				Application.LoadLevel("MainMenu");
			
			GUI.EndGroup();
		}
		else if (dialog == Dialogs1.Paused)
		{
			GUI.BeginGroup((Rect) GroupRect);
			GUI.DrawTexture((Rect) new Rect((float) GetWidth((float) 0), (float) GetHeight((float) 0), (float) GetWidth((float) 800), (float) GetHeight((float) 480)), (Texture) LevelPausedTexture);
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 100), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) ResumeButtonStyle))
			{
				isPaused = false;
				gmstate = gamestate1.play;
				timeDuration += (double) (Time.timeSinceLevelLoad - 6 - timer);
			}
			
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 325), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) RestartButtonStyle))
				Application.LoadLevel((string) Application.loadedLevelName);
			
			if (GUI.Button((Rect) new Rect((float) GetWidth((float) 550), (float) GetHeight((float) 230), (float) GetWidth((float) 167), (float) GetHeight((float) 73)), String.Empty, (GUIStyle) LevelsButtonStyle))
				Application.LoadLevel("MainMenu");
			
			GUI.EndGroup();
		}
	}

	public virtual void ShiftGears ()
	{
		int AppropriateGear;
		if (EngineRPM >= MaxEngineRPM)
		{
			AppropriateGear = (int) this.CurrentGear;
			for (int i = (int) 0; i < GearRatio.Length; i++)
				if (!(((WheelCollider) this.FrontLeftWheel).rpm * ((float) this.GearRatio[i]) >= MaxEngineRPM))
				{
					AppropriateGear = (int) i;
					break;
				}
			
			CurrentGear = AppropriateGear;
		}
		
		if (EngineRPM <= MinEngineRPM)
		{
			AppropriateGear = (int) this.CurrentGear;
			for (int j = (int) GearRatio.Length - 1; j >= 0; j--)
				if (!(((WheelCollider) this.FrontLeftWheel).rpm * ((float) this.GearRatio[j]) <= MinEngineRPM))
				{
					AppropriateGear = (int) j;
					break;
				}
			
			CurrentGear = AppropriateGear;
		}
	}

	public virtual int GetHeight (float value)
	{
		float ratio = ((float) value * 100) / 480;
		return (int) UnityBuiltins.parseInt(Screen.height * ratio / 100);
	}

	public virtual int GetWidth (float value)
	{
		float ratio = ((float) value * 100) / 800;
		return (int) UnityBuiltins.parseInt(Screen.width * ratio / 100);
	}

	public virtual void Main ()
	{
	}
}
