/*
 * Runs levels and arenas over time and checks when spawners create zombies, which way they face
 * and walk, how pedestrians move and leave, what a hit zombie leaves behind, and how breakable and
 * spinning scenery behave.
 */
using UnityEngine;
using Xunit;

public class StreetTests : Play
{
	[Fact]
	public void StreetSpawnersKeepTheirSchedule()
	{
		Level(1);
		// Speed 0 keeps the car from hitting anything while the schedule plays out.
		Get("Car").GetComponent<Car>().speed = 0;
		Do("run 2.9");
		Assert.Equal(0, Count("Zombie"));
		Do("run 0.2");
		// The first zombie appears between 2.9 and 3.1 s, the second by 4.1 s, and the third not
		// before 10.9 s.
		Assert.Equal(1, Count("Zombie"));
		Assert.Equal(new Vector3(5, 0, 6).ToString(), At("RES_2").ToString());
		Do("run 1");
		Assert.Equal(2, Count("Zombie"));
		var zombie = Engine.objects.FindLast(o => o.name == "Zombie").transform;
		Assert.InRange(System.Math.Round(zombie.position.x), 1, 9);
		// The spawned zombie's z is its x plus 8, its x rounds into 1..9, and it faces -z.
		Assert.Equal(zombie.position.x + 8, zombie.position.z, 0);
		Assert.True(zombie.forward.z < -0.99f);
		Do("run 6.8");
		Assert.Equal(2, Count("Zombie"));
		Do("run 0.3");
		Assert.Equal(3, Count("Zombie"));
	}

	[Fact]
	public void ArenaSpawnersTurnByName()
	{
		Do("call MenuSCR.ChalangeMode", "run 1.9");
		Assert.Equal(0, Count("Zombie"));
		Do("run 0.2");
		var zombies = Engine.objects.FindAll(o => o.name == "Zombie" && o.activeInHierarchy);
		Assert.Equal(2, zombies.Count);
		// At 2 s two zombies appear facing opposite ways along z; the next pair arrives between
		// 12.9 and 13.1 s.
		Assert.True(zombies[0].transform.forward.z < -0.99f);
		Assert.True(zombies[1].transform.forward.z > 0.99f);
		Do("run 10.8");
		Assert.Equal(2, Count("Zombie"));
		Do("run 0.2");
		Assert.Equal(4, Count("Zombie"));
	}

	[Fact]
	public void ZombiesAndArenaPedestriansTurnTowardTheirTargets()
	{
		Level(1);
		Get("Car").GetComponent<Car>().speed = 0;
		Do("run 3.02");
		var zombie = GameObject.Find("Zombie").transform;
		Do("run 3");
		// After 3 s of walking, the zombie is near z 0 with x between 3 and 4.7.
		Assert.InRange(zombie.position.x, 3, 4.7);
		Assert.InRange(zombie.position.z, -1, 1);
		Menu();
		Do("call MenuSCR.Multi", "run 4");
		var humans = Engine.objects.FindAll(o => o.name == "Human");
		Assert.InRange(humans[0].transform.position.x, -16, -14);
		Assert.InRange(humans[0].transform.position.z, -5, -3);
		Assert.InRange(humans[1].transform.position.x, 14, 16);
		Assert.InRange(humans[1].transform.position.z, 3, 5);
		var chaser = Get("Zombie").GetComponent<Enemy>();
		chaser.target = chaser.Get = true;
		// A copy of the chasing zombie starts at (10, 0, -10) facing +x and must turn toward +z
		// within 2 s.
		var second = Object.Instantiate(chaser.gameObject, new Vector3(10, 0, -10), Quaternion.Euler(0, 90, 0)).transform;
		Do("run 2");
		Assert.True(second.position.z > -8);
	}

	[Fact]
	public void HitZombieCountsOnceAndLeavesDebris()
	{
		Level(1);
		Get("Car").GetComponent<Car>().speed = 0;
		Do("run 3.1");
		Hit("Zombie");
		Assert.Equal(0, Count("Zombie"));
		Assert.Equal(1, Pref("DeadZombie"));
		// A hit zombie scores once and leaves one Pieces object that lasts about 6 s.
		Assert.Equal("1", Label("Score"));
		Assert.True(Shown("BloodEffect"));
		Assert.Equal(1, Count("Pieces"));
		Do("run 5.8");
		Assert.Equal(1, Count("Pieces"));
		Do("run 0.3");
		Assert.Equal(0, Count("Pieces"));
	}

	[Fact]
	public void ZombieAtTheBaseCostsALifeAndCounts()
	{
		Level(1);
		Do("run 3.1");
		GameObject.Find("Zombie").transform.position = At("DEAD");
		Do("run 0.02");
		Assert.Equal(0, Count("Zombie"));
		// A zombie reaching the base is removed, costs a life and still counts as dead.
		Assert.Equal(2, Pref("Hp"));
		Assert.Equal(1, Pref("DeadZombie"));
	}

	[Fact]
	public void PedestriansWalkSlowDownAndLeave()
	{
		Level(1);
		float z = At("Human").z;
		Do("run 1");
		// Pedestrians walk 3 units a second, and slowdown 2 brings that down to 1.
		Assert.Equal(z + 3, At("Human").z, 1);
		Prefs(("slowdown", 2));
		Do("run 1");
		Assert.Equal(z + 4, At("Human").z, 1);
		Prefs(("slowdown", 0));
		Get("Human").transform.position = new Vector3(0, 0, 19);
		Do("run 0.2");
		Assert.Equal(1, Count("Human"));
		// A pedestrian near z 19 is gone within 0.6 s.
		Do("run 0.4");
		Assert.Equal(0, Count("Human"));
		Hit("LastHuman");
		Assert.Equal(0, Count("LastHuman"));
	}

	[Fact]
	public void SceneryBreaksMarkGoesAndSpinningTurns()
	{
		Do("call MenuSCR.lvl1f", "run 1.9");
		// Before Continue, Mark is shown for about 2 s.
		Assert.True(Shown("Mark"));
		Do("run 0.2");
		Assert.False(Shown("Mark"));
		Do("call Shop.Continue");
		Hit("ElementsDestract");
		Assert.False(Shown("ElementsDestract"));
		Assert.Equal(1, Count("Mesh"));
		// The broken scenery leaves one Mesh at (-15, 0, 0).
		Assert.Equal(new Vector3(-15, 0, 0).ToString(), Engine.objects.FindLast(o => o.name == "Mesh").transform.position.ToString());
		float angle = Get("spining").transform.eulerAngles.z;
		Do("run 0.1");
		// Spinning turns 100 degrees per 0.1 s, and the modulo handles the wrap past 360.
		Assert.Equal((angle + 100) % 360, Get("spining").transform.eulerAngles.z, 0);
	}
}
