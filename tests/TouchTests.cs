/*
 * Checks two kinds of touch helper. One is a mouse-driven steering wheel that feeds
 * PlayerCar_Script.xAxis and springs back when released. The other two scripts move objects to
 * where a camera ray through the touch meets a collider.
 */
using UnityEngine;
using Xunit;

public class MouseSteeringWheelTests : Host
{
	[Fact]
	public void DraggingTurnsTheWheelUpToItsMaximumAndReleasingCentresIt ()
	{
		var wheel = Add<Touchscreen_Steering>("SteeringWheel");
		wheel.wheelTexture = Art("wheel");
		wheel.maximumAngle = 50;
		Engine.Frame();
		// Mouse positions are in screen space with y up, on Host's 800 by 480 screen.
		Input.mousePosition = new Vector3(112, 150, 0);
		Input.mouseDown = true;
		Engine.Frame();
		Input.mousePosition = new Vector3(162, 130, 0);
		Engine.Frame();
		Assert.Equal(0.45f, PlayerCar_Script.xAxis, 3);
		Input.mousePosition = new Vector3(182, 80, 0);
		Engine.Frame();
		// At the 50-degree limit xAxis stops at 0.5, and the wheel is drawn turned 50 degrees.
		Assert.Equal(0.5f, PlayerCar_Script.xAxis, 3);
		Assert.Equal(50, GUI.calls[0].rotation, 3);

		Input.mouseUp = true;
		Engine.Frame();
		// After release the wheel recentres over time: xAxis is 0.3 after 0.1 s and zero once a
		// further second has passed.
		Engine.Frame(0.1f);
		Assert.Equal(0.3f, PlayerCar_Script.xAxis, 3);
		Engine.Frame(1);
		Engine.Frame();
		Assert.Equal(0, PlayerCar_Script.xAxis);
		Assert.Equal(0, GUI.calls[0].rotation);
	}
}

public class DragByTouchTests : Host
{
	private Camera view;

	public DragByTouchTests ()
	{
		// Ten units up, looking straight down.
		view = Add<Camera>("Main Camera", new Vector3(0, 10, 0));
		view.tag = "MainCamera";
		view.transform.rotation = Quaternion.Euler(90, 0, 0);
	}

	private static void Touch (float x, float y, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
		Engine.Frame();
	}

	[Fact]
	public void TouchMoveFollowsTheFingerWhenTheRayHits ()
	{
		var box = new GameObject("box");
		Add<TouchMove>("Mover").@object = box;
		Add<Collider>("ground", new Vector3(1, 0, 0));
		// 48 pixels right of the screen centre lands on the ground at x = 1. The box sits half a
		// unit above the hit.
		Touch(448, 240, TouchPhase.Began);
		Assert.Equal(1, box.transform.position.x, 3);
		Assert.Equal(0, box.transform.position.z, 3);
		Assert.Equal(0.5f, box.transform.position.y, 3);

		// A touch at (100, 100) leaves the box where it was.
		Touch(100, 100, TouchPhase.Moved);
		Assert.Equal(1, box.transform.position.x, 3);
	}

	[Fact]
	public void OntuchDragsTheTouchedObjectOverTheGroundUntilTheTouchEnds ()
	{
		view.gameObject.AddComponent<ontuch>();
		var box = Add<Collider>("box", new Vector3(0, 2, 0)).transform;
		// The first moved touch, at the centre, picks the box. The second, 48 pixels right and up,
		// carries it to x = 1 and z = 1 while keeping its height of 2.
		Touch(400, 240, TouchPhase.Moved);
		Touch(448, 288, TouchPhase.Moved);
		Assert.Equal(new Vector3(1, 2, 1).ToString(), box.position.ToString());

		// Once the touch ends the box is let go, and a later touch no longer moves it.
		Touch(448, 288, TouchPhase.Ended);
		Touch(400, 240, TouchPhase.Moved);
		Assert.Equal(new Vector3(1, 2, 1).ToString(), box.position.ToString());
	}
}
