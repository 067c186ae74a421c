/*
 * Covers the challenge timer and lives, two-player steering, the arena kill count and walls, the
 * tutorial's freeze and restarts, pause, and the Escape return to the menu.
 */
using UnityEngine;
using Xunit;

public class ModeTests : Play
{
	[Fact]
	public void ChallengeTimerCountsAndKeepsTheBest()
	{
		Do("call MenuSCR.ChalangeMode", "run 3.1");
		Assert.Equal("3", Label("sec"));
		Assert.Equal("3", Label("tssec"));
		// bestall holds the best run in whole seconds and follows the running timer.
		Assert.Equal(3, Pref("bestall"));
		Do("run 57");
		Assert.Equal("1", Label("min"));
		Assert.Equal("0", Label("sec"));
		Do("run 1");
		Assert.Equal(61, Pref("bestall"));
		Do("escape", "call MenuSCR.ChalangeMode", "run 5.1");
		Assert.Equal("5", Label("sec"));
		// The shorter second run keeps bestall at 61, shown as 1 minute and 1 second.
		Assert.Equal(61, Pref("bestall"));
		Assert.Equal("1", Label("tscmin"));
		Assert.Equal("1", Label("tssec"));
	}

	[Fact]
	public void ChallengeRunEndsAtTheThirdWall()
	{
		// The first wall hit comes within 11 s. The third ends the run, removing the car and
		// stopping time.
		Do("call MenuSCR.ChalangeMode", "run 11");
		Assert.Equal(2, Pref("Hp"));
		Assert.False(Shown("Heart3"));
		Do("run 3", "hold Right 1.8", "run 5");
		Assert.Equal(1, Pref("Hp"));
		Assert.False(Shown("LOSE"));
		Do("run 12");
		Assert.True(Shown("LOSE"));
		Assert.Null(Get("Car"));
		Assert.Equal(0, Time.timeScale);
		string sec = Label("sec");
		Do("run 5");
		Assert.Equal(sec, Label("sec"));
		// The timer stops with the loss, and bestall takes its final seconds.
		Assert.Equal(int.Parse(sec), Pref("bestall"));
	}

	[Fact]
	public void TwoPlayersSteerTheirOwnCars()
	{
		Do("call MenuSCR.Multi");
		var one = Get("Car").transform;
		var two = Get("Car2").transform;
		// Right and Left steer only Car, and Right1 and Left1 steer only Car2. Angles run from 0
		// to 360, so 300 to 320 means turning 40 to 60 degrees the other way.
		Do("hold Right 0.5");
		Assert.InRange(one.eulerAngles.z, 45, 55);
		Assert.Equal(0, two.eulerAngles.z, 1);
		float z = one.eulerAngles.z;
		Do("hold Right1 0.5");
		Assert.Equal(z, one.eulerAngles.z, 1);
		Assert.InRange(two.eulerAngles.z, 300, 320);
		Do("hold Left1 1");
		Assert.InRange(two.eulerAngles.z, 30, 50);
		Do("hold Left 1");
		Assert.InRange(one.eulerAngles.z, 315, 325);
	}

	[Fact]
	public void ArenaZombieCountsOnceForTwoCarsAndWallsClearTheArena()
	{
		Do("call MenuSCR.Multi", "run 2.1");
		var zombie = GameObject.Find("Zombie").transform.position;
		// Both cars reach the zombie in the same frame, but the kill counts once.
		Get("Car").transform.position = Get("Car2").transform.position = zombie;
		Do("run 0.02");
		Assert.Equal(1, Pref("DeadZombie"));
		Assert.Equal(1, Count("Zombie"));
		// Moved to z 21, the zombie is removed without adding a kill, while a pedestrian placed at
		// z -19.5 stays.
		GameObject.Find("Zombie").transform.position = new Vector3(0, 0, 21);
		GameObject.Find("Human").transform.position = new Vector3(5, 0, -19.5f);
		Do("run 0.02");
		Assert.Equal(0, Count("Zombie"));
		Assert.Equal(1, Count("Human"));
		Assert.Equal(1, Pref("DeadZombie"));
	}

	[Fact]
	public void TutorialIsFrozenUntilSteeredAndEndsAtTheZombie()
	{
		Do("call MenuSCR.play", "run 1");
		Assert.Equal(0, Time.timeScale);
		// The tutorial stays frozen with the car at x -25 until the first steering input restarts
		// time.
		Assert.Equal(-25, At("Car").x, 0);
		Do("hold Right 0.02");
		Assert.Equal(1, Time.timeScale);
		Do("run 6");
		Assert.Equal(1, Pref("TUT"));
		Assert.Equal(0, Scene);
	}

	[Fact]
	public void TutorialRestartsAtTheBaseOrThePedestrian()
	{
		Do("call MenuSCR.play", "hold Right 0.02");
		// Reaching the base reloads scene 19 frozen, with the zombie back at z 10. Hitting the
		// tutorial pedestrian also restarts the scene and leaves TUT at 0.
		Get("Zombie").transform.position = At("DEAD");
		Do("run 0.04");
		Assert.Equal(19, Scene);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(10, At("Zombie").z, 1);
		Do("hold Right 0.02");
		Hit("TutHuman");
		Assert.Equal(19, Scene);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Pref("TUT"));
	}

	[Fact]
	public void PauseFreezesAndResumes()
	{
		Level(1);
		Do("call stop.Stap");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Shown("stap"));
		Assert.True(Shown("start"));
		Do("call stop.starte");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("stap"));
		Assert.False(Shown("start"));
	}

	[Fact]
	public void EscapeReturnsToTheMenu()
	{
		foreach (var mode in new[] { "garage", "ChalangeMode", "lvl1f" }) {
			Menu();
			Do("call MenuSCR." + mode, "call Shop.Continue", "escape");
			Assert.Equal(0, Scene);
		}
	}
}
