// Does Unity's part for a short run of the game: builds the scenes' objects, feeds input and runs frames.
using System;
using System.Linq;
using UnityEngine;

Application.levels = new[] { "MainMenu", "SelectionMenu", "LevelsMenu", "level1" };
Engine.Reset();

// The first scene: the main menu. Its Play button is clicked where it was drawn.
new GameObject("MainMenu").AddComponent<MainMenuNew>();
Engine.Frame();
var play = GUI.calls.First(call => call.content == "MainMenu/Start-off").rect;
Input.mousePosition = new Vector3(play.center.x, Screen.height - play.center.y, 0);
Input.mouseUp = true;
Engine.Frame();
Console.WriteLine("Play clicked: level requested = " + Application.loadedLevelName);

// A tractor level: a finger holds the accelerator.
Application.LoadLevel("level1");
Engine.Frame();
var tractor = new GameObject("Model_Vehicles_Tractor");
tractor.AddComponent<Rigidbody>();
tractor.AddComponent<AudioSource>();
tractor.AddComponent<tuchsteering>();
var car = tractor.AddComponent<PlayerCar_Script>();
car.FrontLeftWheel = new GameObject("FrontLeftWheel").AddComponent<WheelCollider>();
car.FrontRightWheel = new GameObject("FrontRightWheel").AddComponent<WheelCollider>();
car.GearRatio = new[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
Engine.Frame();
var pedal = PlayerCar_Script.btnForwardRect.center;
var finger = new Touch { fingerId = 1, position = new Vector2(pedal.x, Screen.height - pedal.y), phase = TouchPhase.Began };
for (var frame = 0; frame < 5; frame++)
{
	Input.touches = new[] { finger };
	Engine.Frame();
	finger.phase = TouchPhase.Stationary;
}
Console.WriteLine("Accelerator held: wheels' motor torque = " + car.FrontLeftWheel.motorTorque + ", " + car.FrontRightWheel.motorTorque);
Console.WriteLine("GUI drawn in the last frame:");
foreach (var call in GUI.calls)
	Console.WriteLine("  " + call);
