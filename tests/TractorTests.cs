/*
 * Builds the tractor level with a tractor on six gear ratios. It checks the pedals, gear toggle,
 * steering, gear shifting by wheel rpm, parking with and without the trailer, crashes, pause,
 * time-out and camera views. Trailer and Park add the trailer and the two park markers on demand,
 * so tests that need neither run without them. The crash checks share the static
 * PlayerCar_Script.isCrashed, which is cleared by hand between them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TractorLevelTests : Host
{
	private PlayerCar_Script car;

	public TractorLevelTests ()
	{
		// The level is loaded first; then the tractor is built into it and one frame runs.
		Level("level1");
		car = Add<PlayerCar_Script>("Model_Vehicles_Tractor");
		car.gameObject.AddComponent<Rigidbody>();
		car.gameObject.AddComponent<AudioSource>();
		car.gameObject.AddComponent<tuchsteering>();
		car.FrontLeftWheel = Wheel("FrontLeftWheel");
		car.FrontRightWheel = Wheel("FrontRightWheel");
		car.GearRatio = new[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
		Engine.Frame();
	}

	private trailerscript Trailer (Vector3 position)
	{
		// Add reuses an existing object named trailer, so each call adds more components to the
		// same object.
		var trailer = Add<trailerscript>("trailer", position);
		trailer.gameObject.AddComponent<Rigidbody>();
		trailer.gameObject.AddComponent<AudioSource>();
		return trailer;
	}

	// The tractor and the trailer stop there, by the park area at (20, 0, 20) and the trailer's at (20, 0, 10).
	private void Park (Vector3 tractorAt, Vector3 trailerAt)
	{
		Add<Collider>("parkarea", new Vector3(20, 0, 20));
		Add<Collider>("parksimble", new Vector3(20, 0, 10));
		Trailer(trailerAt);
		// The tractor is moved last, so one frame judges both positions.
		car.transform.position = tractorAt;
		Engine.Frame();
	}

	[Fact]
	public void HeldAcceleratorDrivesTheWheelsAndReleasingStopsThem ()
	{
		// isParkingGear starts true from Host, and in that state a held forward button gives
		// negative torque.
		Hold(PlayerCar_Script.btnForwardRect, 5);
		Assert.True(car.FrontLeftWheel.motorTorque < 0);
		Assert.Equal(car.FrontLeftWheel.motorTorque, car.FrontRightWheel.motorTorque);
		Assert.True(Drawn("accelerator"));
		Lift();
		Assert.Equal(0, car.FrontLeftWheel.motorTorque);
		Assert.False(PlayerCar_Script.ForwardButtonPressed);
	}

	[Fact]
	public void GearTogglePedalsAndBrakeMapToTorque ()
	{
		// One hold flips the toggle; forward torque is then positive.
		Hold(PlayerCar_Script.tglbtnParkingRect, 3);
		Assert.False(PlayerCar_Script.isParkingGear);
		Assert.True(Drawn("reverse"));
		Lift();
		Hold(PlayerCar_Script.btnForwardRect, 3);
		Assert.True(car.FrontLeftWheel.motorTorque > 0);
		Lift();
		// A second finger holds the brake for 100 brake torque; holding the space key gives 1000.
		Hold(PlayerCar_Script.btnBrakeRect, 3, fingerId: 2);
		Assert.Equal(100, car.FrontLeftWheel.brakeTorque);
		Assert.True(PlayerCar_Script.BrakeButtonPressed);
		Lift();
		Assert.Equal(0, car.FrontLeftWheel.brakeTorque);
		Input.keysHeld.Add("space");
		Engine.Frame();
		Assert.Equal(1000, car.FrontLeftWheel.brakeTorque);
	}

	[Fact]
	public void WheelSteersTheFrontWheels ()
	{
		Steer();
		Assert.True(PlayerCar_Script.xAxis > 0);
		Assert.Equal(10 * PlayerCar_Script.xAxis, car.FrontLeftWheel.steerAngle, 3);
	}

	[Fact]
	public void GearsShiftByWheelRpmAndPitchStaysUnderTwo ()
	{
		// At 100 rpm the tractor is in gear 1 with pitch 2. At 30 rpm it drops to gear 0 and pitch
		// falls below 2.
		car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 100;
		Engine.Frame();
		Assert.Equal(1, car.CurrentGear);
		Assert.Equal(2, car.GetComponent<AudioSource>().pitch);
		car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 30;
		Engine.Frame();
		Assert.Equal(0, car.CurrentGear);
		Assert.True(car.GetComponent<AudioSource>().pitch < 2);
	}

	[Fact]
	public void ParkingWithTheTrailerWinsAndUnlocksTheNextLevel ()
	{
		// The tractor 0.7 off and the trailer 0.5 off still count as parked. The score is saved
		// under level1, and LockedLevel4 is set to 4.
		Park(new Vector3(19.3f, 0, 20.7f), new Vector3(20.5f, 0, 10.5f));
		Assert.True(Drawn("level-cmplted-frame"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(car.score, PlayerPrefs.GetInt("level1"));
		Assert.True(car.score > 150);
		Assert.Equal(4, PlayerPrefs.GetInt("LockedLevel4"));
		Click("next-btn-off");
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void ParkingWithoutTheTrailerWarns ()
	{
		// With the tractor exactly on its spot but the trailer a unit away, the level only warns.
		// LockedLevel4 stays at 0, the value GetInt returns when it is unset.
		Park(new Vector3(20, 0, 20), new Vector3(20, 0, 11));
		Assert.True(Drawn("warning"));
		Assert.False(Drawn("level-cmplted-frame"));
		Assert.Equal(0, PlayerPrefs.GetInt("LockedLevel4"));
	}

	[Fact]
	public void RedBlocksAndTheGroundCrashTheTractor ()
	{
		var redBlock = Add<Collider>("RedBlock");
		// The block is recognised by its name, RedBlock.
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(redBlock));
		Engine.Frame();
		Assert.True(Drawn("failed-frame"));
		Assert.Contains(car.GetComponent<AudioSource>().oneShots, clip => clip.name == "Glass_Break-sound_artist-958181291");

		var ground = Add<Collider>("Terrain");
		ground.tag = "ground";
		// isCrashed is static, so it is cleared before each further check.
		PlayerCar_Script.isCrashed = false;
		var trailer = Trailer(Vector3.zero);
		Engine.Frame();
		// The trailer hitting a red block crashes the tractor.
		trailer.gameObject.SendMessage("OnCollisionEnter", new Collision(redBlock));
		Assert.True(PlayerCar_Script.isCrashed);

		PlayerCar_Script.isCrashed = false;
		var tyre = Add<tryecollision>("tyre");
		// A tyre touching the ground crashes at once.
		tyre.gameObject.SendMessage("OnCollisionEnter", new Collision(ground));
		Assert.True(PlayerCar_Script.isCrashed);

		PlayerCar_Script.isCrashed = false;
		var body = Add<colliders>("body");
		body.gameObject.AddComponent<AudioSource>();
		Engine.Frame();
		body.gameObject.SendMessage("OnCollisionEnter", new Collision(ground));
		// The body on the ground crashes only after a delay: not at 0.5 s, but by 1.1 s, with
		// exactly one glass clip played.
		Engine.Frame(0.5f);
		Assert.False(PlayerCar_Script.isCrashed);
		Engine.Frame(0.6f);
		Assert.True(PlayerCar_Script.isCrashed);
		Assert.Equal("Glass_Break-sample_sound-100000000", body.GetComponent<AudioSource>().oneShots.Single().name);
	}

	[Fact]
	public void PauseStopsTheClockAndResumeGoesOn ()
	{
		// After ten seconds the clock reads Time : 149. It stays there through 30 paused seconds
		// and after resuming, and steering is switched off while paused.
		Engine.Frame(10);
		Click("pause");
		Assert.True(Drawn("pause-menu-frame"));
		Assert.False(car.GetComponent<tuchsteering>().enabled);
		Assert.True(Drawn("Time : 149"));
		Engine.Frame(30);
		Assert.True(Drawn("Time : 149"));
		Click("resume-btn-off");
		Engine.Frame();
		Assert.False(Drawn("pause-menu-frame"));
		Assert.True(Drawn("Time : 149"));

		// Escape on key-down pauses too, and the main menu button loads LevelsMenu.
		Input.keysDown.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.True(car.isPaused);
		Click("main-menu-off");
		Assert.Equal("LevelsMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TimeOverShowsItsDialog ()
	{
		// At 158 s time is not yet over; at 160 s it is.
		Engine.Frame(158);
		Assert.False(car.timeOver);
		Engine.Frame(2);
		Assert.True(car.timeOver);
		Assert.True(Drawn("failed-frame"));
		Click("restart-off");
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void CameraViewsCycleThroughFour ()
	{
		var view = Add<Camera>("Main Camera");
		view.transform.parent = car.transform;
		// Four calls give four different camera positions. The flag reads false after the fourth
		// call and true after the fifth.
		var seen = Enumerable.Range(0, 4).Select(i => { car.setCameraView(); return view.transform.position; }).ToList();
		Assert.Equal(4, seen.Distinct().Count());
		Assert.False(PlayerCar_Script.CameraViewChanged);
		car.setCameraView();
		Assert.True(PlayerCar_Script.CameraViewChanged);
	}
}
