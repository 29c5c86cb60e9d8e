/*
 * Draws the main menu with Unity's immediate-mode GUI and switches each frame among three screens:
 * the main buttons, a steering/tilt control setting, and a quit dialog. Start shows the banner ad
 * and, once per process, normalizes the stored TurnControl and Sound preferences. It then loads
 * the button textures into the GUIStyles and computes rects scaled from an 800x480 design layout.
 * Update toggles isQuit on Escape; OnGUI reads iscontrole and isQuit to choose the screen. Buttons
 * write PlayerPrefs and save at once, and Play starts a loading indicator and loads the
 * SelectionMenu scene.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class MainMenuNew : MonoBehaviour
{
	/// <summary>
	/// Background textures are loaded from Resources in Start and drawn by showGUI, showcontrole
	/// and Quit respectively.
	/// </summary>
	private Texture2D backgroundScreen1;
	private Texture2D settingsMenubg;
	private Texture2D Quitbg;
	public GUIStyle playStyle;
	public GUIStyle rateStyle;
	public GUIStyle moreStyle;
	public GUIStyle SoundOn;
	public GUIStyle SoundOff;
	public GUIStyle settingbtn;
	public GUIStyle steeringtexture;
	public GUIStyle tiltTEXTURE;
	public GUIStyle tiltTEXTUREselected;
	public GUIStyle steeringtextureselcted;
	public GUIStyle backtaxture;
	public GUIStyle Quittaxture;
	public GUIStyle TryMetaxture;
	/// <summary>
	/// Static, so the value lives across scene loads for the whole process; Start applies the
	/// preference defaults only on the first menu load after launch.
	/// </summary>
	[NonSerialized]
	public static bool controleboolean = true;
	/// <summary>
	/// Computed once in Start through GetWidth/GetHeight, so they keep the screen size of that
	/// moment.
	/// </summary>
	private Rect backgroundScreenPos1;
	private Rect playPos;
	private Rect ratePos;
	private Rect morePos;
	/// <summary>
	/// When true, the settings screen is drawn; OnGUI checks it before isQuit, so settings win if
	/// both are set.
	/// </summary>
	private bool iscontrole;
	private bool isQuit;
	public void Start()
	{
		AdsManager.ShowBanner();
		if (MainMenuNew.controleboolean)
		{
			// Any stored value other than "accelometer", including an unset key, becomes
			// "steering", so later code only meets these two values.
			if (PlayerPrefs.GetString("TurnControl") != "accelometer")
			{
				PlayerPrefs.SetString("TurnControl", "steering");
			}
			PlayerPrefs.Save();
			// Anything other than exactly "On" or "Off" resets to "On" at full volume; an existing
			// "On" leaves the volume as it is.
			if (PlayerPrefs.GetString("Sound") != "On" && PlayerPrefs.GetString("Sound") != "Off")
			{
				PlayerPrefs.SetString("Sound", "On");
				PlayerPrefs.Save();
				AudioListener.volume = 1f;
			}
			else if (PlayerPrefs.GetString("Sound") == "Off")
			{
				AudioListener.volume = 0f;
			}
			MainMenuNew.controleboolean = false;
		}
		// A cast of a missing asset gives null, so that texture or style background simply stays
		// unset.
		this.backgroundScreen1 = (Texture2D)Resources.Load("MainMenu/bg");
		this.settingsMenubg = (Texture2D)Resources.Load("BG");
		this.Quitbg = (Texture2D)Resources.Load("Dialog1");
		// Steering and tilt each get an unselected style and a selected style; showcontrole picks
		// one per button from the stored TurnControl.
		this.steeringtexture.normal.background = (Texture2D)Resources.Load("Control_Slim_off 1");
		this.steeringtexture.hover.background = (Texture2D)Resources.Load("Control_Slim_off 1");
		this.steeringtexture.active.background = (Texture2D)Resources.Load("Control_Slim_off 1");
		this.steeringtextureselcted.normal.background = (Texture2D)Resources.Load("Control_Slim_on 1");
		this.steeringtextureselcted.hover.background = (Texture2D)Resources.Load("Control_Slim_on 1");
		this.steeringtextureselcted.active.background = (Texture2D)Resources.Load("Control_Slim_on 1");
		this.backtaxture.normal.background = (Texture2D)Resources.Load("Back1");
		this.backtaxture.hover.background = (Texture2D)Resources.Load("Back1-Off");
		this.backtaxture.active.background = (Texture2D)Resources.Load("Back1-Off");
		this.tiltTEXTURE.normal.background = (Texture2D)Resources.Load("Control_tilt_off 1");
		this.tiltTEXTURE.hover.background = (Texture2D)Resources.Load("Control_tilt_off 1");
		this.tiltTEXTURE.active.background = (Texture2D)Resources.Load("Control_tilt_off 1");
		this.tiltTEXTUREselected.normal.background = (Texture2D)Resources.Load("Control_tilt_on 1");
		this.tiltTEXTUREselected.hover.background = (Texture2D)Resources.Load("Control_tilt_on 1");
		this.tiltTEXTUREselected.active.background = (Texture2D)Resources.Load("Control_tilt_on 1");
		this.settingbtn.normal.background = (Texture2D)Resources.Load("Setting_off");
		this.settingbtn.hover.background = (Texture2D)Resources.Load("Setting_on");
		this.settingbtn.active.background = (Texture2D)Resources.Load("Setting_on");
		this.playStyle.normal.background = (Texture2D)Resources.Load("MainMenu/Start-off");
		this.playStyle.hover.background = (Texture2D)Resources.Load("MainMenu/Start-on");
		this.playStyle.active.background = (Texture2D)Resources.Load("MainMenu/Start-on");
		this.rateStyle.normal.background = (Texture2D)Resources.Load("MainMenu/share-n");
		this.rateStyle.hover.background = (Texture2D)Resources.Load("MainMenu/share_h");
		this.rateStyle.active.background = (Texture2D)Resources.Load("MainMenu/share_h");
		this.moreStyle.normal.background = (Texture2D)Resources.Load("MainMenu/more-games_off");
		this.moreStyle.hover.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
		this.moreStyle.active.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
		// Design coordinates are scaled per axis; on a 1600x960 screen playPos becomes (600, 540,
		// 400, 102).
		this.backgroundScreenPos1 = new Rect(0, 0, this.GetWidth(800), this.GetHeight(480));
		this.playPos = new Rect(this.GetWidth(300), this.GetHeight(270), this.GetWidth(200), this.GetHeight(51));
		// Height uses GetWidth, so the 64-unit icon stays square on any aspect ratio.
		this.ratePos = new Rect(this.GetWidth(510), this.GetHeight(338), this.GetWidth(64), this.GetWidth(64));
		this.morePos = new Rect(this.GetWidth(415), this.GetHeight(338), this.GetWidth(64), this.GetWidth(64));
		this.isQuit = false;
	}

	public void Update()
	{
		// The else branch makes one Escape release either open the dialog or close it, never both
		// in the same frame.
		if (Input.GetKeyUp(KeyCode.Escape) && !this.isQuit)
		{
			CallUnityAd.callAds = true;
			this.isQuit = true;
		}
		else
		{
			if (Input.GetKeyUp(KeyCode.Escape) && this.isQuit)
			{
				this.isQuit = false;
			}
		}
	}

	public void OnGUI()
	{
		// Settings take precedence, then the quit dialog, then the main screen.
		if (this.iscontrole)
		{
			this.showcontrole();
		}
		else
		{
			if (this.isQuit)
			{
				this.Quit();
			}
			else
			{
				this.showGUI();
			}
		}
	}

	public void Quit()
	{
		GUI.DrawTexture(new Rect(0, 0, this.GetWidth(800), this.GetHeight(480)), this.Quitbg);
		// Button height is 5% of screen width (0.2 * 0.25), so on a 1280-wide screen it is 64 px
		// tall.
		if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.width * 0.2f * 0.25f), string.Empty, this.Quittaxture))
		{
			this.isQuit = false;
			// Application.Quit has no effect inside the editor.
			Application.Quit();
		}
		if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.width * 0.2f * 0.25f), string.Empty, this.TryMetaxture))
		{
			this.isQuit = false;
		}
	}

	public void showcontrole()
	{
		GUI.DrawTexture(new Rect(0, 0, this.GetWidth(800), this.GetHeight(480)), this.settingsMenubg);
		if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.width * 0.2f * 0.25f), string.Empty, this.backtaxture))
		{
			this.iscontrole = false;
		}
		// The current choice is drawn with its selected style; the condition is re-read every
		// OnGUI, so a click shows its new highlight on the next GUI pass.
		if (PlayerPrefs.GetString("TurnControl") == "steering")
		{
			// Tile height is 0.4 * 0.61 of screen width; a 1280-wide screen gives a 512 x 312 px
			// tile.
			if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.37f, Screen.width * 0.4f, Screen.width * 0.4f * 0.61f), string.Empty, this.steeringtextureselcted))
			{
				PlayerPrefs.SetString("TurnControl", "steering");
				PlayerPrefs.Save();
			}
			if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.37f, Screen.width * 0.4f, Screen.width * 0.4f * 0.61f), string.Empty, this.tiltTEXTURE))
			{
				PlayerPrefs.SetString("TurnControl", "accelometer");
				PlayerPrefs.Save();
			}
		}
		else
		{
			if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.37f, Screen.width * 0.4f, Screen.width * 0.4f * 0.61f), string.Empty, this.steeringtexture))
			{
				PlayerPrefs.SetString("TurnControl", "steering");
				PlayerPrefs.Save();
			}
			if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.37f, Screen.width * 0.4f, Screen.width * 0.4f * 0.61f), string.Empty, this.tiltTEXTUREselected))
			{
				PlayerPrefs.SetString("TurnControl", "accelometer");
				PlayerPrefs.Save();
			}
		}
	}

	public void showGUI()
	{
		GUI.DrawTexture(this.backgroundScreenPos1, this.backgroundScreen1);
		if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, this.settingbtn))
		{
			this.iscontrole = true;
		}
		if (GUI.Button(this.playPos, string.Empty, this.playStyle))
		{
			// The loading indicator is started before the scene load is requested.
			this.StartCoroutine(this.showLoading());
			Application.LoadLevel("SelectionMenu");
		}
		// The && short-circuits, so this Off-style button is drawn only while Sound is "Off"; the
		// next block is its "On" counterpart at the same rect.
		if (PlayerPrefs.GetString("Sound") == "Off" && GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, this.SoundOff))
		{
			PlayerPrefs.SetString("Sound", "On");
			PlayerPrefs.Save();
			AudioListener.volume = 1f;
		}
		if (PlayerPrefs.GetString("Sound") == "On" && GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, this.SoundOn))
		{
			PlayerPrefs.SetString("Sound", "Off");
			PlayerPrefs.Save();
			AudioListener.volume = 0f;
		}
	}

	/// <summary>
	/// Turns a y value from the 480-high design into pixels by way of a percentage; 240 on a
	/// 720-high screen gives 50% and 360, truncated toward zero.
	/// </summary>
	public int GetHeight(float value)
	{
		float num = value * 100f / 480f;
		return (int)(Screen.height * num / 100);
	}

	/// <summary>
	/// Same conversion for x against an 800-wide design; 400 on a 1280-wide screen gives 640.
	/// </summary>
	public int GetWidth(float value)
	{
		float num = value * 100f / 800f;
		return (int)(Screen.width * num / 100);
	}

	/// <summary>
	/// Shows the large handheld activity indicator for seven seconds, then stops it.
	/// </summary>
	public IEnumerator showLoading()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(7);
		Handheld.StopActivityIndicator();
		yield break;
	}
}
