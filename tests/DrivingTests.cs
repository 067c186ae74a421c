/*
 * Drives the car in level 1 and checks its straight speed, its steering, and the speed, slow and
 * minigun power-ups, whose charges are kept in PlayerPrefs and shown on labels.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : Play
{
	[Fact]
	public void CarDrivesAndSteers()
	{
		Level(1);
		float x = At("Car").x;
		Do("run 1");
		// One second of run is expected to move the car about 5 units along x while z stays near
		// 0.
		Assert.InRange(At("Car").x - x, 4.5f, 5.5f);
		Assert.Equal(0, At("Car").z, 1);
		Do("hold Right 0.5", "run 1");
		Assert.True(At("Car").z < -2);
		float z = At("Car").z;
		Do("hold Left 1.2", "run 1");
		Assert.True(At("Car").z > z + 2);
		Assert.InRange(Get("Car").transform.eulerAngles.x, 275, 280);
	}

	[Fact]
	public void PowerUpsAreGivenOnceOnTheFirstRun()
	{
		Level(1);
		Assert.Equal("3", Label("speed200"));
		Assert.Equal(3, Pref("slowbuff"));
		Do("call Car.Slow");
		// Reloading does not give the charges again: the slow charge spent above leaves its label
		// at 2, while the minigun stays at 3.
		Level(1);
		Assert.Equal("2", Label("slow"));
		Assert.Equal("3", Label("minigun"));
	}

	[Fact]
	public void SpeedbuffDoublesSpeedForFiveSeconds()
	{
		Level(1);
		Do("call Car.Speedbuff");
		Assert.Equal(10, Get("Car").GetComponent<Car>().speed);
		Assert.Equal(2, Pref("speedbuff"));
		// Speed goes from 5 to 10, must still be 10 at 4.9 s, and must be back to 5 by 5.1 s.
		Do("run 4.9");
		Assert.Equal(10, Get("Car").GetComponent<Car>().speed);
		Do("run 0.2");
		Assert.Equal(5, Get("Car").GetComponent<Car>().speed);
	}

	[Fact]
	public void SlowStopsZombiesForFourSeconds()
	{
		Level(1);
		Get("Car").GetComponent<Car>().speed = 0;
		Do("run 4.2", "call Car.Slow");
		var zombie = GameObject.Find("Zombie").transform;
		float z = zombie.position.z;
		Do("run 3.8");
		Assert.Equal(z, zombie.position.z, 2);
		Assert.Equal(2, Pref("slowbuff"));
		Do("run 0.4", "run 1");
		Assert.True(zombie.position.z < z - 1);
	}

	[Fact]
	public void MinigunSpendsAndSavesOneCharge()
	{
		Level(1);
		Do("call Car.Minigun");
		Assert.Equal(1, Pref("minigunbool"));
		Assert.Equal(2, Pref("minigunbuff"));
		// Four calls meet three charges, so the last call finds none and the counter stops at 0.
		Do("call Car.Minigun", "call Car.Minigun", "call Car.Minigun");
		Assert.Equal("0", Label("minigun"));
		Assert.Equal(0, Pref("minigunbuff"));
	}

	[Fact]
	public void NoChargesLeftDoesNothing()
	{
		// Setting FirstLogin beforehand skips the first-run gift, so every power-up starts with 0
		// charges.
		Prefs(("FirstLogin", 1));
		Level(1);
		Do("call Car.Speedbuff", "call Car.Slow", "call Car.Minigun");
		Assert.Equal(5, Get("Car").GetComponent<Car>().speed);
		Assert.Equal(0, Pref("slowdown"));
		Assert.Equal(0, Pref("minigunbool"));
		Assert.Equal("0", Label("speed200"));
	}
}
