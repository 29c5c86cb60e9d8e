/*
 * Shows one object from Arr at a time, spinning it, and lets the player browse left and right, buy
 * locked entries with coins and start with an unlocked one. The static count is the index shown
 * and is reset to 0 in Awake. HighestCar in PlayerPrefs is how many entries are unlocked, and
 * index i is playable when i + 1 <= that number. Buying deducts TOTALCOINS and raises HighestCar;
 * Play stores the chosen object's name as PlayerCar and loads LevelsMenu.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class SelectionMenu : MonoBehaviour
{
	public GUIStyle Back;
	public GUIStyle playStyle;
	public GUIStyle LeftButton;
	public GUIStyle RightButton;
	/// <summary>
	/// Index of the object shown, shared through the class and set to 0 whenever this menu wakes.
	/// </summary>
	[NonSerialized]
	public static int count;
	public GameObject[] Arr;
	/// <summary>
	/// Cached copy of HighestCar; each purchase branch refreshes it right after writing the
	/// preference.
	/// </summary>
	private int highest_car_unlocked;
	public GUIStyle TimeStyle;
	public GUIStyle Lock1;
	public GUIStyle Lock2;
	public Texture2D TruckDetail1;
	public Texture2D TruckDetail2;
	public Texture2D TruckDetail3;
	public void Awake()
	{
		// GetInt gives 0 for an unset key, so a first run stores 1 and entry 0 becomes playable.
		if (PlayerPrefs.GetInt("HighestCar") == 0)
		{
			PlayerPrefs.SetInt("HighestCar", 1);
		}
		this.highest_car_unlocked = PlayerPrefs.GetInt("HighestCar");
		SelectionMenu.count = 0;
		// Awake reads Arr[0] through Arr[2] and shows only the first.
		this.Arr[0].SetActive(true);
		this.Arr[1].SetActive(false);
		this.Arr[2].SetActive(false);
	}

	public void Start()
	{
		// On a 1280x720 screen this is 720 / 22 = 32 in integer division.
		this.TimeStyle.fontSize = this.GetFontSize(22);
		this.TimeStyle.font = Resources.Load("arial") as Font;
		this.TimeStyle.fontStyle = FontStyle.BoldAndItalic;
		this.TimeStyle.alignment = TextAnchor.MiddleCenter;
		this.TimeStyle.normal.background = (Resources.Load("timerds") as Texture2D);
		this.Lock1.normal.background = (Resources.Load("60") as Texture2D);
		this.Lock2.normal.background = (Resources.Load("120") as Texture2D);
		this.TruckDetail1 = (Resources.Load("Details1") as Texture2D);
		this.TruckDetail2 = (Resources.Load("Details2") as Texture2D);
		this.TruckDetail3 = (Resources.Load("Details3") as Texture2D);
		AdsManager.ShowBanner();
	}

	public void Update()
	{
		// Browsing deactivates the other entries and this re-activates the current one; it turns
		// 0.8 degrees per frame, so spin speed follows frame rate.
		this.Arr[SelectionMenu.count].SetActive(true);
		this.Arr[SelectionMenu.count].transform.Rotate(Vector3.up, 0.8f);
	}

	public void OnGUI()
	{
		GUI.Label(new Rect(Screen.width * 0.83f, Screen.height * 0.02f, Screen.width * 0.15f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("TOTALCOINS"), this.TimeStyle);
		if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.width * 0.2f * 0.25f), string.Empty, this.Back))
		{
			Application.LoadLevel("MainMenu");
		}
		// Locked when the index is beyond the unlocked count; with HighestCar 1 and count 1, 2 >
		// 1, so the 60-coin lock button appears.
		if (SelectionMenu.count + 1 > this.highest_car_unlocked)
		{
			if (SelectionMenu.count == 1)
			{
				// With fewer than 60 coins a click does nothing; with 100 coins it leaves 40 and
				// sets HighestCar to 2.
				if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.15f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, this.Lock1) && SelectionMenu.count == 1 && PlayerPrefs.GetInt("TOTALCOINS") >= 60)
				{
					PlayerPrefs.SetInt("TOTALCOINS", PlayerPrefs.GetInt("TOTALCOINS") - 60);
					// The <= check keeps a purchase from ever lowering HighestCar.
					if (PlayerPrefs.GetInt("HighestCar") <= 1)
					{
						PlayerPrefs.SetInt("HighestCar", 2);
						this.highest_car_unlocked = PlayerPrefs.GetInt("HighestCar");
					}
				}
			}
			if (SelectionMenu.count == 2)
			{
				// Buying here sets HighestCar to 3 even from 1, so entry 1 becomes playable too.
				if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.15f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, this.Lock2) && SelectionMenu.count == 2 && PlayerPrefs.GetInt("TOTALCOINS") >= 120)
				{
					PlayerPrefs.SetInt("TOTALCOINS", PlayerPrefs.GetInt("TOTALCOINS") - 120);
					if (PlayerPrefs.GetInt("HighestCar") <= 2)
					{
						PlayerPrefs.SetInt("HighestCar", 3);
						this.highest_car_unlocked = PlayerPrefs.GetInt("HighestCar");
					}
				}
			}
		}
		// Each index has its own details image, drawn under the model.
		if (SelectionMenu.count == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.35f, Screen.height * 0.69f, Screen.width * 0.3f, Screen.width * 0.4f * 0.36f), this.TruckDetail1);
		}
		else
		{
			if (SelectionMenu.count == 1)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.35f, Screen.height * 0.69f, Screen.width * 0.3f, Screen.width * 0.4f * 0.36f), this.TruckDetail2);
			}
			else
			{
				if (SelectionMenu.count == 2)
				{
					GUI.DrawTexture(new Rect(Screen.width * 0.35f, Screen.height * 0.69f, Screen.width * 0.3f, Screen.width * 0.4f * 0.36f), this.TruckDetail3);
				}
			}
		}
		// Hidden at index 0; after a step every other entry is deactivated and Update activates
		// the new one.
		if (SelectionMenu.count != 0 && GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty, this.LeftButton))
		{
			if (SelectionMenu.count > 0)
			{
				SelectionMenu.count--;
			}
			for (int i = 0; i < this.Arr.Length; i++)
			{
				if (i != SelectionMenu.count)
				{
					this.Arr[i].SetActive(false);
				}
			}
		}
		// Hidden at the last index of Arr, so a right step moves at most to Arr.Length - 1.
		if (SelectionMenu.count != this.Arr.Length - 1 && GUI.Button(new Rect(Screen.width * 0.88f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty, this.RightButton))
		{
			if (SelectionMenu.count < 3)
			{
				SelectionMenu.count++;
			}
			for (int j = 0; j < this.Arr.Length; j++)
			{
				if (j != SelectionMenu.count)
				{
					this.Arr[j].SetActive(false);
				}
			}
		}
		// Play appears only for unlocked entries and saves the GameObject's name as the chosen
		// car.
		if (SelectionMenu.count + 1 <= this.highest_car_unlocked && GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.width * 0.2f * 0.25f), string.Empty, this.playStyle))
		{
			PlayerPrefs.SetString("PlayerCar", this.Arr[SelectionMenu.count].name);
			this.StartCoroutine(this.showLoading());
			Application.LoadLevel("LevelsMenu");
		}
	}

	public IEnumerator showLoading()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(7);
		Handheld.StopActivityIndicator();
		yield break;
	}

	/// <summary>
	/// Divides the smaller screen side by Ratio using integer division, so the result is a whole
	/// pixel size.
	/// </summary>
	public int GetFontSize(int Ratio)
	{
		return Mathf.Min(Screen.width, Screen.height) / Ratio;
	}
}
