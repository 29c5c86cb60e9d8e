/*
 * Builds a dumper level in the test scene and drives it through touches, clicks and frames,
 * checking coins, saved progress, log losses, crashes, steering, pause and the clock. Dumper is
 * called from each test class's constructor. xUnit makes a new instance for every test, so each
 * test gets a fresh level after Host has cleared the statics and preferences. The same checks run
 * against two truck scripts, whose forward torque has opposite signs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public abstract class DumperHost : Host
{
	// A dumper level: its Controller, eight logs on the truck, the parking area far off, the chosen truck.
	protected static T Dumper<T, TSteering, TLog> (string playerCar, string truckName) where T : MonoBehaviour where TSteering : tuchsteering where TLog : MonoBehaviour
	{
		// Both preferences are written before the level and the truck exist. TurnControl set to
		// steering selects the touch wheel; the turn test later swaps it for tilt.
		PlayerPrefs.SetString("PlayerCar", playerCar);
		PlayerPrefs.SetString("TurnControl", "steering");
		Level("level2");
		Add<Controller>("Controller");
		// Eight logs, so woodfall starts at 8.
		for (var i = 0; i < 8; i++)
			Add<TLog>("log" + i);
		// The parking area sits at (50, 0, 50), far from the truck and logs, which Add places at
		// the origin.
		Add<Collider>("parkingarea", new Vector3(50, 0, 50));
		var truck = Add<T>(truckName);
		truck.gameObject.AddComponent<Rigidbody>();
		truck.gameObject.AddComponent<AudioSource>();
		truck.gameObject.AddComponent<TSteering>();
		// T only promises MonoBehaviour, so the wheel and gear fields are set through runtime
		// binding. This works for either truck script as long as it has fields with these names.
		dynamic script = truck;
		script.FrontLeftWheel = Wheel("FrontLeftWheel");
		script.FrontRightWheel = Wheel("FrontRightWheel");
		// Three gear ratios, against the tractor's six.
		script.GearRatio = new[] { 4.31f, 2.71f, 1.88f };
		// One frame lets the scripts start with their wheels in place before a test runs.
		Engine.Frame();
		return truck;
	}

	// What the ad service was asked for while the action ran.
	protected static string Ads (Action action)
	{
		// Ad requests show up as console text. Console.Out is swapped for a buffer while the
		// action runs and put back afterwards, which keeps later output out of the result.
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}
}

public class DumperLevelTests : DumperHost
{
	private dumperscript truck;

	public DumperLevelTests () { truck = Dumper<dumperscript, dumpertuchsteering, woodcollision>("kipplader", "kipplader"); }

	[Fact]
	public void DrivesAfterTheStartAndParkingPaysTheLogsLeft ()
	{
		// One for each log that Dumper added.
		Assert.Equal(8, Controller.woodfall);
		// Within the first six seconds Controller.start is false, and a held accelerator gives no
		// torque.
		Hold(dumperscript.btnForwardRect, 3);
		Assert.Equal(0, truck.FrontLeftWheel.motorTorque);
		Assert.False(Controller.start);
		Lift();

		Engine.Frame(6);
		Assert.True(Controller.start);
		Hold(dumperscript.btnForwardRect, 3);
		// This truck's forward torque is negative; the 2D truck's is positive.
		Assert.True(truck.FrontLeftWheel.motorTorque < 0);

		// Ten coins beforehand make the payout visible: 10 plus 8, the number woodfall still
		// counts, gives 18.
		PlayerPrefs.SetInt("TOTALCOINS", 10);
		// Half a unit off the parking area in x and z still counts as parked.
		truck.transform.position = new Vector3(50.5f, 0, 49.5f);
		var ads = Ads(() => Engine.Frame());
		Assert.Contains("interstitial", ads);
		Assert.True(Drawn("level-cmplted-frame"));
		Assert.Equal(18, PlayerPrefs.GetInt("TOTALCOINS"));
		Assert.Equal(160, PlayerPrefs.GetInt("level2"));
		Assert.Equal(5, PlayerPrefs.GetInt("LockedLevel5"));
		// A further frame in the completed state pays nothing more.
		Engine.Frame();
		Assert.Equal(18, PlayerPrefs.GetInt("TOTALCOINS"));
	}

	[Fact]
	public void LogsOnTheGroundAreTakenOffAndFiveLeftCrash ()
	{
		Engine.Frame(6);
		var ground = Add<Collider>("Terrain");
		ground.tag = "ground";
		// Three logs hit the ground and log0 hits it a second time; the duplicate hit is counted
		// once.
		for (var i = 0; i < 3; i++)
			GameObject.Find("log" + i).SendMessage("OnCollisionEnter", new Collision(ground));
		GameObject.Find("log0").SendMessage("OnCollisionEnter", new Collision(ground));
		// Removal waits: after 0.1 s all eight logs still count. After 0.25 s in total three are
		// gone and log0 is destroyed.
		Engine.Frame(0.1f);
		Assert.Equal(8, Controller.woodfall);
		Engine.Frame(0.15f);
		Assert.Equal(5, Controller.woodfall);
		Assert.Null(GameObject.Find("log0"));
		// With five left the count shows 5, but the failed frame only appears one frame later.
		Assert.False(Drawn("failed-frame"));
		Assert.True(Drawn("5"));
		Engine.Frame();
		Assert.True(Drawn("failed-frame"));
	}

	[Fact]
	public void TrafficCrashes ()
	{
		Engine.Frame(6);
		var car = Add<Collider>("car");
		// The tag is matched as spelt.
		car.tag = "trafic";
		truck.gameObject.SendMessage("OnCollisionEnter", new Collision(car));
		Engine.Frame();
		Assert.True(Drawn("failed-frame"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TurnControlChoosesTheWheelOrTheTilt ()
	{
		Engine.Frame(6);
		Steer();
		Assert.True(dumperscript.xAxis > 0);
		// The steering angle is ten times xAxis.
		Assert.Equal(10 * dumperscript.xAxis, truck.FrontLeftWheel.steerAngle, 3);

		// The preference is switched mid-level and takes effect on the next frame; a sideways tilt
		// of 0.5 gives 7.5 degrees.
		PlayerPrefs.SetString("TurnControl", "accelometer");
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Frame();
		Assert.Equal(7.5f, truck.FrontRightWheel.steerAngle, 3);
	}

	[Fact]
	public void HornPauseAndResume ()
	{
		Engine.Frame(6);
		Click("horn");
		// oneShots[^1] is the most recent clip played.
		Assert.Equal("Car Horn", truck.GetComponent<AudioSource>().oneShots[^1].name);
		Click("pause");
		Assert.True(Drawn("pause-menu-frame"));
		Assert.Equal(0, Time.timeScale);
		Click("resume-btn-off");
		Assert.False(Drawn("pause-menu-frame"));
		Assert.Equal(1, Time.timeScale);
		// The clock has not moved during the pause.
		Assert.True(Drawn("2:40"));
	}

	[Fact]
	public void TheClockShowsMinutesAndRunsOut ()
	{
		Engine.Frame(6);
		Engine.Frame();
		Assert.True(Drawn("2:40"));
		// Minutes and two-digit seconds: 65 becomes 1:05.
		Assert.Equal("1:05", TimerFormat.FormatTime(65));
		// 161 seconds after the clock showed 2:40, the level has failed and the clock is gone.
		Engine.Frame(161);
		Assert.True(Drawn("failed-frame"));
		Assert.False(Drawn("2:40"));
	}
}

public class DumperLevel2DTests : DumperHost
{
	private dumperscript1 truck;

	public DumperLevel2DTests () { truck = Dumper<dumperscript1, dumpertuchsteering1, woodcollision1>("Logger", "Truck"); }

	[Fact]
	public void TheLoggerDrivesBothWaysAndParks ()
	{
		Engine.Frame(6);
		Hold(dumperscript1.btnForwardRect, 3);
		Assert.True(truck.FrontLeftWheel.motorTorque > 0);
		// Finger 2 holds the parking toggle while finger 1 still holds the accelerator. The gear
		// flips to reverse, and the same held button then drives backward.
		Hold(dumperscript1.tglbtnParkingRect, 3, fingerId: 2);
		Assert.False(dumperscript1.isParkingGear);
		Assert.True(truck.FrontLeftWheel.motorTorque < 0);
		// Lift drops every finger, so torque returns to zero.
		Lift();
		Assert.Equal(0, truck.FrontLeftWheel.motorTorque);
		Click("pause");
		Click("resume-btn-off");
		Assert.True(Drawn("2:40"));

		// Parked exactly on the area. Coins start from zero because Host cleared the preferences,
		// so 8 means all eight logs paid.
		truck.transform.position = new Vector3(50, 0, 50);
		Engine.Frame();
		Assert.True(Drawn("level-cmplted-frame"));
		Assert.Equal(8, PlayerPrefs.GetInt("TOTALCOINS"));
		Assert.Equal(160, PlayerPrefs.GetInt("level2"));
	}
}
