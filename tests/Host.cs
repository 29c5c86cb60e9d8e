// Does Unity's part for the tests: a fresh scene per test, clicks on the buttons drawn, fingers on the screen.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host
{
	protected Host ()
	{
		// The scripts' statics back to their first values, a new run with no saved preferences.
		foreach (var field in typeof(PlayerCar_Script).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly))
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		// The sweep above leaves every static bool false, so these are set true after it; put
		// before it, the sweep would undo them.
		PlayerCar_Script.isParkingGear = dumperscript.isParkingGear = dumperscript1.isParkingGear = true;
		MainMenuNew.controleboolean = true;
		CallUnityAd.callAds = false;
		// GUI y runs down from the top and screen y up from the bottom, so inputs use
		// Screen.height - y: a GUI y of 100 becomes 380.
		Screen.width = 800;
		Screen.height = 480;
		Application.levels = new[] { "MainMenu", "SelectionMenu", "LevelsMenu", "level1", "level2" };
		Engine.Reset();
		PlayerPrefs.DeleteAll();
	}

	protected static void Level (string name)
	{
		Application.LoadLevel(name);
		Engine.Frame();
	}

	protected static bool Drawn (string content) { return GUI.calls.Any(call => call.content == content); }

	/// <summary>
	/// The latest Button call with this content wins when one is drawn twice; Last throws when
	/// there is none. Drawn matches a call of any kind.
	/// </summary>
	protected static Rect Button (string content) { return GUI.calls.Last(call => call.kind == "Button" && call.content == content).rect; }

	// Mouse button 0 goes up on the button drawn in the last frame; then a frame shows what it changed.
	protected static void Click (string content)
	{
		var rect = Button(content);
		Input.mousePosition = new Vector3(rect.center.x, Screen.height - rect.center.y, 0);
		Input.mouseUp = true;
		Engine.Frame();
		Engine.Frame();
	}

	// A finger put down on a GUI rect and held there for the frames, beside the fingers already down.
	protected static void Hold (Rect guiRect, int frames, int fingerId = 1)
	{
		var touch = new Touch { fingerId = fingerId, position = new Vector2(guiRect.center.x, Screen.height - guiRect.center.y), phase = TouchPhase.Began };
		// A finger with the same id is replaced, not added twice.
		var others = Input.touches.Where(other => other.fingerId != fingerId).ToArray();
		for (var frame = 0; frame < frames; frame++)
		{
			Input.touches = others.Append(touch).ToArray();
			Engine.Frame();
			touch.phase = TouchPhase.Stationary;
		}
	}

	// A finger takes the touch steering wheel at its top and drags it to its right side.
	protected static void Steer ()
	{
		var wheel = tuchsteering.wheelPosition;
		// Two pixels below the wheel's top edge in GUI terms, so the touch starts inside it.
		var touch = new Touch { fingerId = 3, position = new Vector2(wheel.center.x, Screen.height - wheel.y - 2), phase = TouchPhase.Began };
		Input.touches = new[] { touch };
		Engine.Frame();
		touch.position = new Vector2(wheel.x + wheel.width, Screen.height - wheel.center.y);
		touch.phase = TouchPhase.Moved;
		Input.touches = new[] { touch };
		Engine.Frame();
		Engine.Frame();
	}

	protected static void Lift ()
	{
		Input.touches = new Touch[0];
		Engine.Frame();
		Engine.Frame();
	}

	protected static T Add<T> (string name, Vector3 position = new Vector3()) where T : Component
	{
		// An existing object of that name is reused, so a second Add puts another component on it
		// and moves it.
		var go = GameObject.Find(name) ?? new GameObject(name);
		go.transform.position = position;
		return go.AddComponent<T>();
	}

	protected static WheelCollider Wheel (string name) { return Add<WheelCollider>(name); }

	protected static Texture2D Art (string name) { return new Texture2D { name = name }; }
}
