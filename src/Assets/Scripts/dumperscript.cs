/*
 * Drives a player vehicle and its in-level interface. Each frame, Update reads keyboard input,
 * touch input and static input values (simplevaue, brakevaue, xAxis) and derives engine RPM from
 * the front wheels and the current gear ratio. It then shifts gears and applies torque, steering
 * and braking to the front wheels, and marks the level complete when the vehicle stops near the
 * "parkingarea" object. A crash is flagged when the vehicle hits a collider tagged "trafic" or
 * when Controller.woodfall falls to 5 or below. Once Controller.start is set, OnGUI draws the
 * driving controls and chooses the success, crash, time-over or pause dialog; each dialog freezes
 * Time.timeScale and the rigidbody, and success saves progress to PlayerPrefs. Screen layout is
 * authored on an 800x480 canvas and scaled by GetWidth and GetHeight.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class dumperscript : MonoBehaviour
{
    #region properties

    [NonSerialized] static int iTime;

    /// <summary>
    /// Only the front wheels are driven, steered and braked here, and their rpm feeds EngineRPM and
    /// ShiftGears.
    /// </summary>
    public WheelCollider FrontLeftWheel;

    public WheelCollider FrontRightWheel;
    public WheelCollider BackRightWheel;

    /// <summary>
    /// Indexed by CurrentGear every frame, so it must be non-empty and CurrentGear must stay within
    /// its bounds; each entry also divides EngineTorque in Update.
    /// </summary>
    public float[] GearRatio;

    /// <summary>
    /// Rewritten by ShiftGears whenever EngineRPM leaves the Min to Max band.
    /// </summary>
    public int CurrentGear;

    /// <summary>
    /// Style for the timer and coin text; Start sets its colour and font, and showgui resets its
    /// size on every GUI call.
    /// </summary>
    public GUIStyle labels;

    /// <summary>
    /// These textures are loaded by resource name in Start, and the normal and active variants use
    /// the same asset.
    /// </summary>
    private Texture ForwardButtonNormalText;
    
    private Texture ForwardButtonActiveText;
    
    private Texture2D TitleTexture;
    
    private Texture2D levelfailedtxture;
    
    private Texture2D LevelPausedTexture;

    private Texture ParkingToggleBtn;

    private Texture TimerBackground;

    private Texture CoinBG;

    private Texture ReverseToggleBtn;

    private Texture2D Rockets;

    public GUIStyle RestartButtonStyle;

    public GUIStyle LevelsButtonStyle;

    public GUIStyle NextButtonStyle;

    public GUIStyle PausedButtonStyle;

    public GUIStyle HaronButtonStyle;

    public GUIStyle ResumeButtonStyle;

    private Texture BrakeButtonNormalText;

    private Texture BrakeButtonActiveText;

    /// <summary>
    /// Selects the parking or reverse texture in playstate. Static fields keep their value across
    /// scene loads, and Start does not reset this one.
    /// </summary>
    [NonSerialized] public static bool isParkingGear = true;

    /// <summary>
    /// The pressed flags are only read in this class, to pick the shorter pressed rectangle when
    /// drawing.
    /// </summary>
    [NonSerialized] public static bool ForwardButtonPressed;

    [NonSerialized] public static bool BackwardButtonPressed;

    [NonSerialized] public static bool crashed = true;

    /// <summary>
    /// Set true only when setCameraView switches from Normal to BackView, and false on every other
    /// step.
    /// </summary>
    [NonSerialized] public static bool cemratuch = true;

    /// <summary>
    /// True from the first camera switch until the cycle returns to Normal.
    /// </summary>
    [NonSerialized]
    public static bool CameraViewChanged;

    [NonSerialized]
    public static bool BrakeButtonPressed;

    /// <summary>
    /// Set by the parking check in Update and reset only in Start.
    /// </summary>
    bool levelCompleted;

    /// <summary>
    /// Static, so Start clears it; otherwise a crash would carry over into the next scene load.
    /// </summary>
    [NonSerialized]
    public static bool isCrashed;

    /// <summary>
    /// Set once the elapsed-seconds counter reaches timeDuration and never cleared in this class.
    /// </summary>
    bool timeOver;

    /// <summary>
    /// Screen-pixel rectangles computed once in Start. The variants ending in 1 are 10 canvas units
    /// shorter and are drawn while the button is pressed.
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

    /// <summary>
    /// Whole seconds left on the clock when the level was completed.
    /// </summary>
    private int score;

    [NonSerialized]
    public static bool TrailerParked;

    /// <summary>
    /// Every touch currently tracked; trackerLookup maps fingerId to its tracker. EndTracking
    /// stores null for the finger instead of removing the key, so a lookup returns null for both
    /// unknown and ended fingers.
    /// </summary>
    public ArrayList trackers = new ArrayList();
    public Hashtable trackerLookup = new Hashtable();

    /// <summary>
    /// Because OnGUI runs many times per frame, this flag limits the interstitial and banner calls
    /// to one per scene instance across all end dialogs.
    /// </summary>
    private bool isDeathAds = true;
    /// <summary>
    /// Guards the PlayerPrefs writes on success so that repeated GUI calls do not add coins more
    /// than once.
    /// </summary>
    private bool ScoreUpdate;

    /// <summary>
    /// Reassigned every frame by matching the "PlayerCar" preference; if no name matches, the
    /// inspector value stays.
    /// </summary>
    public GameObject truckengin;
    /// <summary>
    /// Torque is divided by the gear ratio, so a ratio of 2 turns 50 into 25 before the throttle is
    /// applied.
    /// </summary>
    public float EngineTorque = 50f;
    public float MaxEngineRPM = 300f;
    public float MinEngineRPM = 100f;

    /// <summary>
    /// Throttle multiplier on motor torque; brakevaue is added to the front brake torque every
    /// frame once Controller.start is set.
    /// </summary>
    [NonSerialized]
    public static float simplevaue;

    [NonSerialized]
    public static float brakevaue = 0;
    float EngineRPM;

    public GUISkin mainskin;

    bool doWindow0;

    /// <summary>
    /// Cycles Normal, BackView, topview, steeringview, then back to Normal.
    /// </summary>
    CameraAngles cameraCurrentView = CameraAngles.Normal;

    /// <summary>
    /// Stays play during driving; any end dialog or pause switches it to nonplay, and only Resume
    /// switches it back.
    /// </summary>
    gamestate gmstate = gamestate.play;

    /// <summary>
    /// Steering input used in "steering" mode, scaled to 10 degrees of wheel angle per unit.
    /// </summary>
    [NonSerialized]
    public static float xAxis;

    AudioClip enginstartsound;

    public AudioClip Idlesound;

    /// <summary>
    /// Once cleared, the pause branch of showgui stops calling audio.Pause itself; the pause button
    /// and Escape both pause audio directly.
    /// </summary>
    bool ispauseads=true;
    bool isPaused;
    bool isAdCalled;
    bool issleepede;

    /// <summary>
    /// Screen size captured in Start for positioning the timer and coin labels.
    /// </summary>
    int w;

    int h;

    /// <summary>
    /// Awake stores Time.time here, but showgui overwrites it on each GUI call with whole seconds
    /// since level load minus 6.
    /// </summary>
    int startTime;

    /// <summary>
    /// Seconds remaining, as timeDuration minus startTime. For example, with 160 and 30 it is 130.
    /// </summary>
    int Etimer;

    /// <summary>
    /// Snapshot of startTime taken at the moment of pausing; Resume uses it to extend timeDuration
    /// by the paused interval.
    /// </summary>
    int timer;

    /// <summary>
    /// Seconds allowed. Time runs out when startTime reaches this value, and Resume increases it.
    /// </summary>
    public double timeDuration = 160;

    public ConfigurableJoint myJoint;
    int level;

    #endregion properties

    #region Private Methods

    /// <summary>
    /// Runs before Start and records the scene index and the current time.
    /// </summary>
    public void Awake()
    {
        level = Application.loadedLevel;
        startTime = (int)Time.time;
    }
    #endregion Private Methods

    #region MonoBehaviour Functions

    // Use this for initialization
    public void Start()
    {


        // Any value other than "On" or "Off", including an unset key, leaves the listener volume
        // unchanged.
        if (PlayerPrefs.GetString("Sound") == "On")
            AudioListener.volume = 1;
        else if (PlayerPrefs.GetString("Sound") == "Off")
            AudioListener.volume = 0;
        isCrashed = false;
        levelCompleted = false;
        // The end dialogs set the global time scale to 0, and that persists across loads, so it is
        // restored here.
        Time.timeScale = 1;
        w = Screen.width;
        h = Screen.height;
        TrailerParked = false;
        // Moves the centre of mass half a unit below the body origin, which makes the vehicle
        // harder to roll.
        this.rigidbody.centerOfMass = new Vector3(0.0f, -0.5f, 0.0f);

        Haronsound = Resources.Load("Car Horn") as AudioClip;
        ForwardButtonNormalText = (Texture)Resources.Load("accelerator");
        ForwardButtonActiveText = (Texture)Resources.Load("accelerator");

        ParkingToggleBtn = (Texture)Resources.Load("parking");
        TimerBackground = (Texture)Resources.Load("timer");
        CoinBG = (Texture)Resources.Load("timerds");
        ReverseToggleBtn = (Texture)Resources.Load("reverse");
        BrakeButtonNormalText = (Texture)Resources.Load("brake");
        BrakeButtonActiveText = (Texture)Resources.Load("brake");
        TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
        levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
        enginstartsound = (AudioClip)Resources.Load("startsound");

        LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");

        // Each button style is changed in place: the off image shows normally and the on image on
        // hover and press.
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

        // Rectangles are given in 800x480 canvas units. On a 1600x960 screen, GetWidth(730)
        // becomes 1460 pixels.
        btnForwardRect = new Rect(GetWidth(730), GetHeight(305), GetWidth(60), GetHeight(120));

        btnForwardRect1 = new Rect(GetWidth(730), GetHeight(305), GetWidth(60), GetHeight(110));

        btnBrakeRect = new Rect(GetWidth(600), GetHeight(365), GetWidth(120), GetHeight(59));

        btnBrakeRect1 = new Rect(GetWidth(600), GetHeight(365), GetWidth(120), GetHeight(49));

        btnBackwardRect = new Rect(GetWidth(180), GetHeight(185), GetWidth(100), GetHeight(69));

        tglbtnParkingRect = new Rect(GetWidth(670), GetHeight(120), GetWidth(100), GetHeight(161));

        GroupRect = new Rect(0, 0, GetWidth(800), GetHeight(480));

        DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300, 300);

        CameraRect = new Rect(GetWidth(730), GetHeight(10), GetWidth(60), GetHeight(59));

        pauseRect = new Rect(GetWidth(730), GetHeight(8), GetWidth(60), GetHeight(59));

        HaronRect = new Rect(GetWidth(30), GetHeight(120), GetWidth(60), GetHeight(60));

        CameraViewChanged = false;

        cameraCurrentView = CameraAngles.Normal;
        labels.normal.textColor = Color.yellow;
        // Font size is 36/800 of the screen width here; showgui later replaces it with
        // TimerFormat.getFontSize(22).
        labels.fontSize = GetWidth(36);
        labels.font = (Font)Resources.Load("Courier");

        myJoint = (ConfigurableJoint)GetComponent("ConfigurableJoint");
        // The start sound plays once, and the looping idle clip starts 2 seconds later on the same
        // source.
        audio.PlayOneShot(enginstartsound);
        audio.clip = Idlesound;
        audio.PlayDelayed(2f);

        // The banner stays hidden while driving; each end dialog shows it again.
        AdsManager.HideBanner();
    }

    // Update is called once per frame
    public void Update()
    {
        // The same counter is shown as coins and added to TOTALCOINS on success; at 5 or below it
        // counts as a crash.
        if (Controller.woodfall <= 5)
            isCrashed = true;
        // Found by name every frame. If no object has that name, the position reads in the parking
        // check will throw.
        GameObject goal = GameObject.Find("parkingarea");
        if (PlayerPrefs.GetString("PlayerCar") == "kipplader")
            truckengin = GameObject.Find("kipplader");
        else
            if (PlayerPrefs.GetString("PlayerCar") == "kipplader1")
                truckengin = GameObject.Find("kipplader1");
            else if (PlayerPrefs.GetString("PlayerCar") == "Truck")
                truckengin = GameObject.Find("Truck");

        // Brake torque is set fresh to 30 or 0 every frame. That is why brakevaue can be added
        // with += below without building up from frame to frame.
        if (Input.GetKey("space"))
        {
            float strengt = 30f;
            FrontLeftWheel.brakeTorque = strengt;
            FrontRightWheel.brakeTorque = strengt;
        }
        else
        {
            FrontLeftWheel.brakeTorque = 0;
            FrontRightWheel.brakeTorque = 0;

        }

        // If not paused and still playing, this pauses the game. If not paused but an end dialog
        // is up (nonplay), it leaves for the level menu.
        if (Input.GetKeyDown(KeyCode.Escape) && !isPaused)
            if (gmstate == gamestate.play)
            {
                isPaused = true;
                audio.Pause();
                timer = startTime;
                transform.rigidbody.Sleep();
            }
            else
            {
                Application.LoadLevel("LevelsMenu");
            }

        // Drag grows with speed; at 25 units per second it is 0.1.
        rigidbody.drag = (rigidbody.velocity.magnitude / 250);

        // Average front-wheel rpm times the current ratio. Wheels at 100 and 120 rpm in a gear of
        // ratio 2 give 220.
        EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear];
        ShiftGears();

        // EngineRPM 150 with MaxEngineRPM 300 gives a pitch of 1.5. The absolute value keeps
        // reversing audible, and the pitch is capped at 2 below.
        audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;

        if (audio.pitch > 2f)
        {
            audio.pitch = 2f;
        }
        // The level completes only when the vehicle is within 0.8 units of the goal on both x and
        // z, a 1.6-unit square; height is ignored. The empty branches are the outside cases.
        if (truckengin.transform.position.x > goal.transform.position.x + 0.8f)
        {
        }
        else if (truckengin.transform.position.x < goal.transform.position.x - 0.8f)
        {
        }
        else if (truckengin.transform.position.z > goal.transform.position.z + 0.8f)
        {
        }
        else if (truckengin.transform.position.z < goal.transform.position.z - 0.8f)
        {
        }
        else
        {
            levelCompleted = true;
        }
        // Torque, steering and extra braking apply only after Controller.start is set.
        if (Controller.start)
        {
            FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
            FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;

            // Any TurnControl value other than these two leaves the steer angle as last set.
            if ((PlayerPrefs.GetString("TurnControl") == "steering"))
            {
                GetComponent<dumpertuchsteering>().enabled = true;
                FrontLeftWheel.steerAngle = 10 * xAxis;
                FrontRightWheel.steerAngle = 10 * xAxis;
            }
            if ((PlayerPrefs.GetString("TurnControl") == "accelometer"))
            {
                GetComponent<dumpertuchsteering>().enabled = false;
                // Tilt mode: a full device tilt of 1 gives 15 degrees of steer.
                FrontLeftWheel.steerAngle = 15 * Input.acceleration.x;
                FrontRightWheel.steerAngle = 15 * Input.acceleration.x;
            }

            FrontLeftWheel.brakeTorque += brakevaue;
            FrontRightWheel.brakeTorque += brakevaue;
        }
        // Order matters: every tracker is cleaned first, then each current touch updates its
        // tracker or starts a new one, and finally every tracker whose isDirty is false is ended.
        foreach (dumperTouchTracker tt2 in trackers)
        {
            tt2.Clean();
        }
        foreach (Touch t in Input.touches)
        {
            dumperTouchTracker existing = (dumperTouchTracker)trackerLookup[t.fingerId];
            if (existing != null)
                existing.Update(t);
            else
                existing = BeginTracking(t);
        }
        // Trackers to end are collected first, because removing from trackers during its own
        // foreach would invalidate the enumerator.
        ArrayList trash = new ArrayList();
        foreach (dumperTouchTracker tt in trackers)
        {
            if (!tt.isDirty)
            {
                trash.Add(tt);
            }
        }
        foreach (dumperTouchTracker tt1 in trash)
        {
            EndTracking(tt1);
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        // A single contact with a collider tagged "trafic" is enough to flag the crash.
        foreach (ContactPoint contact in collision.contacts)
        {

            if (contact.otherCollider.tag.Equals("trafic"))
                isCrashed = true;
        }
    }

    /// <summary>
    /// Registers the tracker in both the list and the fingerId lookup so the next frame finds it.
    /// </summary>
    public dumperTouchTracker BeginTracking(Touch touch)
    {
        dumperTouchTracker existing = new dumperTouchTracker(touch);
        trackers.Add(existing);
        trackerLookup[touch.fingerId] = existing;

        return existing;
    }

    /// <summary>
    /// Ends the tracker, then removes it from the list and nulls its lookup entry, leaving the key
    /// in the table.
    /// </summary>
    public void EndTracking(dumperTouchTracker tracker)
    {


        tracker.End();

        trackers.Remove(tracker);
        trackerLookup[tracker.fingerId] = null;
    }
    /// <summary>
    /// OnGUI can run several times per frame. Etimer is computed after showgui, so the timer drawn
    /// inside showgui uses the value from the previous call.
    /// </summary>
    public void OnGUI()
    {
        if (Controller.start)
        {
            showgui();
            Etimer = (int)(timeDuration - startTime);
        }
    }

    /// <summary>
    /// Checks run in a fixed order: play controls, then success or crash, then the clock, then time
    /// over, then pause. Each check re-applies its freeze on every call, so one-time effects are
    /// guarded by flags.
    /// </summary>
    public void showgui()
    {
        if (gmstate == gamestate.play)
        {
            playstate();
            Time.timeScale = 1;
            GetComponent<dumpertuchsteering>().enabled = true;
        }
        // Success takes precedence over a crash and is not shown while paused.
        if (levelCompleted && !isCrashed && !isPaused)
        {
            Time.timeScale = 0;
            transform.rigidbody.Sleep();
            score = (int)(timeDuration - startTime);
            // Only scenes with build index below 9 save progress. Completing index 3, for example,
            // stores its score under the scene name, sets LockedLevel4 to 4 and adds the coin
            // counter to TOTALCOINS.
            if (Application.loadedLevel < 9 && !ScoreUpdate)
            {
                PlayerPrefs.SetInt(Application.loadedLevelName, score);
                PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
                PlayerPrefs.SetInt("TOTALCOINS", PlayerPrefs.GetInt("TOTALCOINS") + Controller.woodfall);
                PlayerPrefs.Save();
                ScoreUpdate = true;
            }
            GetComponent<dumpertuchsteering>().enabled = false;
            // Switching to nonplay stops playstate from redrawing the controls and from resetting
            // the time scale to 1.
            gmstate = gamestate.nonplay;
            if (isDeathAds)
            {
                AdsManager.ShowAdmobInterstitial();
                AdsManager.ShowBanner();
                isDeathAds = false;
            }
            ShowDialog(Dialogs.Success);
            audio.Pause();
        }
        else
            if (isCrashed && !isPaused && !levelCompleted)
        {
            rigidbody.Sleep();

          
            Time.timeScale = 0;
            GetComponent<dumpertuchsteering>().enabled = false;
            if (isDeathAds)
            {
                AdsManager.ShowAdmobInterstitial();
                AdsManager.ShowBanner();
                isDeathAds = false;
            }
            gmstate = gamestate.nonplay;
            ShowDialog(Dialogs.Crashed);
        }

        // The clock starts 6 seconds after load. At 3 seconds startTime is -3, so Etimer briefly
        // exceeds timeDuration.
        startTime = (int)(Time.timeSinceLevelLoad - 6);

        if (Controller.start)

            if (startTime < timeDuration)
            {
                labels.fontSize = TimerFormat.getFontSize(22);
                labels.font = (Font)Resources.Load("Courier");

                // The timer and coin text are hidden whenever any dialog state is active.
                if (!isCrashed && !isPaused && !levelCompleted)
                {
                    GUI.Box(new Rect(0.06f * w, 0.04f * h, 200, 40), "" + TimerFormat.FormatTime(Etimer), labels);
                    GUI.Box(new Rect(0.06f * w, 0.14f * h, 200, 40), "" + Controller.woodfall, labels);
                }

            }
           else
            timeOver = true;

        // Time over is suppressed after a crash so that only the crash dialog shows.
        if (timeOver && !isCrashed)
        {
            transform.rigidbody.Sleep();
            Time.timeScale = 0;
            GetComponent<dumpertuchsteering>().enabled = false;
            gmstate = gamestate.nonplay;
            if (isDeathAds)
            {
                AdsManager.ShowAdmobInterstitial();
                AdsManager.ShowBanner();
                isDeathAds = false;
            }
            ShowDialog(Dialogs.TimeOver);
            audio.Pause();
        }

        // The pause dialog stays up until Resume clears isPaused.
        if (isPaused && !timeOver && !isCrashed)
        {
            transform.rigidbody.Sleep();
            Time.timeScale = 0;
            GetComponent<dumpertuchsteering>().enabled = false;
            gmstate = gamestate.nonplay;

            ShowDialog(Dialogs.Paused);
            if (ispauseads)
            {
                audio.Pause();
                ispauseads = false;
            }
        }
    }

    /// <summary>
    /// Audio is restarted here if stopped, which resumes the engine sound after leaving pause.
    /// </summary>
    public void playstate()
    {
        if (!audio.isPlaying)
        {
            audio.Play();
        }
        if (ForwardButtonPressed)
            GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
        else
            GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);

        if (isParkingGear)
            GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
        else
            GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);

        if (BrakeButtonPressed)
            GUI.DrawTexture(btnBrakeRect1, BrakeButtonActiveText);
        else
            GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);

        GUI.Label(new Rect(Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.13f, Screen.height * 0.1f), TimerBackground);
        GUI.Label(new Rect(Screen.width * 0.02f, Screen.height * 0.12f, Screen.width * 0.13f, Screen.height * 0.1f), CoinBG);
        // The pause button takes the same steps as Escape in Update, and also shows the
        // interstitial and banner on every press.
        if (GUI.Button(pauseRect, "", PausedButtonStyle) == true)
        {
            isPaused = true;
            audio.Pause();
            timer = startTime;
            transform.rigidbody.Sleep();

            AdsManager.ShowAdmobInterstitial();
            AdsManager.ShowBanner();

        }
        if (GUI.Button(HaronRect, "", HaronButtonStyle) == true)
        {
            audio.PlayOneShot(Haronsound);
        }
        // The skin applies to GUI controls drawn after this assignment.
        GUI.skin = mainskin;
    }

    /// <summary>
    /// Each dialog draws a full-canvas frame inside GroupRect, with buttons placed in 800x480
    /// canvas units. Next loads the following build index.
    /// </summary>
    public void ShowDialog(Dialogs dialog)
    {
        if (dialog == Dialogs.Success)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), TitleTexture);

            if (GUI.Button(new Rect(GetWidth(490), GetHeight(250), GetWidth(150), GetHeight(42)), "", LevelsButtonStyle))
                Application.LoadLevel("MainMenu");

            if (GUI.Button(new Rect(GetWidth(315), GetHeight(250), GetWidth(150), GetHeight(42)), "", RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);

            if (GUI.Button(new Rect(GetWidth(140), GetHeight(250), GetWidth(150), GetHeight(42)), "", NextButtonStyle))
                Application.LoadLevel(Application.loadedLevel + 1);
            GUI.EndGroup();
        }
        else
            if (dialog == Dialogs.Crashed)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), levelfailedtxture);

            if (GUI.Button(new Rect(GetWidth(200), GetHeight(250), GetWidth(150), GetHeight(42)), "", RestartButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevelName);
                isCrashed = false;
            }

            if (GUI.Button(new Rect(GetWidth(450), GetHeight(250), GetWidth(150), GetHeight(42)), "", LevelsButtonStyle))
                Application.LoadLevel("MainMenu");
            GUI.EndGroup();
        }
        else
            if (dialog == Dialogs.TimeOver)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), levelfailedtxture);

            if (GUI.Button(new Rect(GetWidth(200), GetHeight(250), GetWidth(150), GetHeight(42)), "", RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);

            if (GUI.Button(new Rect(GetWidth(450), GetHeight(250), GetWidth(150), GetHeight(42)), "", LevelsButtonStyle))
                Application.LoadLevel("MainMenu");
            GUI.EndGroup();
        }
        else
            if (dialog == Dialogs.Paused)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), LevelPausedTexture);
            if (GUI.Button(new Rect(GetWidth(490), GetHeight(250), GetWidth(150), GetHeight(42)), "", ResumeButtonStyle))
            {
                isPaused = false;
                gmstate = gamestate.play;
                // Extends the allowance by the seconds elapsed since the pause on the same clock
                // as startTime. Pausing at 30 and resuming at 30.4 adds 0.4, so paused time is not
                // charged.
                timeDuration += Time.timeSinceLevelLoad - 6 - timer;

            }
            if (GUI.Button(new Rect(GetWidth(320), GetHeight(250), GetWidth(150), GetHeight(42)), "", RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);

            if (GUI.Button(new Rect(GetWidth(150), GetHeight(250), GetWidth(150), GetHeight(42)), "", LevelsButtonStyle))
                Application.LoadLevel("MainMenu");

            GUI.EndGroup();
        }
    }
   
    /// <summary>
    /// Each call moves the child "Main Camera" to the next view in the cycle.
    /// </summary>
    public void setCameraView()
    {
        // The first two steps rebuild the pose from the vehicle's position and rotation, then
        // apply a fixed turn and offset: 15 back and 12 up, or 20 back and 8 up.
        if (cameraCurrentView == CameraAngles.Normal)
        {
            CameraViewChanged = true;
            cemratuch = true;
            this.transform.FindChild("Main Camera").transform.position = this.transform.position;
            this.transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
            this.transform.FindChild("Main Camera").transform.rotation = this.transform.rotation;
            this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));

            this.transform.FindChild("Main Camera").transform.position = this.transform.FindChild("Main Camera").transform.position + this.transform.forward * -15 + this.transform.up * 12;
            cameraCurrentView = CameraAngles.BackView;
        }
        else if (cameraCurrentView == CameraAngles.BackView)
        {
            cemratuch = false;
            this.transform.FindChild("Main Camera").transform.position = this.transform.position;
            this.transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
            this.transform.FindChild("Main Camera").transform.rotation = this.transform.rotation;
            this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));

            this.transform.FindChild("Main Camera").transform.position = this.transform.FindChild("Main Camera").transform.position + this.transform.forward * -20 + this.transform.up * 8;
            cameraCurrentView = CameraAngles.topview;

        }
        else if (cameraCurrentView == CameraAngles.topview)
        {
            cemratuch = false;
            // The last two steps only rotate and translate from the current pose, so they depend
            // on the previous step having run first.
            this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(-21.80141f, 0, 0));
            this.transform.FindChild("Main Camera").transform.Translate(new Vector3(0, 14, 8));
            this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(70, 0, 0));
            cameraCurrentView = CameraAngles.steeringview;
        }
        else if (cameraCurrentView == CameraAngles.steeringview)
        {
            cemratuch = false;
            this.transform.FindChild("Main Camera").transform.Translate(new Vector3(-5.8f, 20, 20.08f));
            this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(75.7f, 177.5075f, -0.000004945145f));
            cameraCurrentView = CameraAngles.Normal;
            CameraViewChanged = false;
            cameraCurrentView = CameraAngles.Normal;
        }
    }
    

    /// <summary>
    /// Gear changes occur only outside the Min to Max band, and only the left wheel's rpm is used.
    /// With ratios {4,2,1}, MaxEngineRPM 300 and a wheel at 100 rpm in gear 0, EngineRPM is 400:
    /// gear 0 gives 400, which is not below 300, so gear 1 is chosen because 200 is.
    /// </summary>
    public void ShiftGears()
    {
        int AppropriateGear;
        if (EngineRPM >= MaxEngineRPM)
        {
            // If no gear satisfies the condition, the current gear is kept.
            AppropriateGear = CurrentGear;

            for (int i = 0; i < GearRatio.Length; i++)
            {
                if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
                {
                    AppropriateGear = i;
                    break;
                }

            }

            CurrentGear = AppropriateGear;
        }

        if (EngineRPM <= MinEngineRPM)
        {
            AppropriateGear = CurrentGear;

            // Downshifting scans from the highest index and takes the first gear that lifts rpm
            // above MinEngineRPM.
            for (int j = GearRatio.Length - 1; j >= 0; j--)
            {
                if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
                {
                    AppropriateGear = j;
                    break;
                }
            }

            CurrentGear = AppropriateGear;
        }
    }

    /// <summary>
    /// Converts a 480-high canvas value to pixels, truncated. GetHeight(120) on a 720-pixel screen
    /// is 25 percent, or 180.
    /// </summary>
    public int GetHeight(float value)
    {
        float percent = value * 100 / 480;
        return (int)(Screen.height * percent / 100);
    }

    public int GetWidth(float value)
    {
        float percent = value * 100 / 800;
        return (int)(Screen.width * percent / 100);
    }
    

    #endregion MonoBehaviour Functions

}
