/*
 * Ends levels and checks what losing and winning leave behind: the hearts, the LOSE and
 * LVLComplete panels, the time scale, the star sprite, the star and progress prefs, and the
 * buttons that leave the completion panel.
 */
using UnityEngine;
using Xunit;

public class EndTests : Play
{
	[Fact]
	public void HeartsGoWithHitsUntilTheLevelIsLost()
	{
		Level(1);
		// Hp starts at 3, and each wall hit removes the top heart.
		Hit("Wall");
		Assert.False(Shown("Heart3"));
		Assert.Equal(2, Pref("Hp"));
		Hit("Wall");
		Assert.False(Shown("Heart2"));
		Assert.True(Shown("Heart1"));
		// With one heart left, a pedestrian hit loses the level. The car is then gone entirely,
		// because Get also searches inactive objects.
		Hit("Human");
		Assert.False(Shown("Heart2") || Shown("Heart1"));
		Assert.True(Shown("LOSE"));
		Assert.False(Shown("ALL"));
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Get("Car"));
		Assert.Equal(1, Pref("End"));
	}

	[Fact]
	public void BaseAndCaputLoseAtOnce()
	{
		Level(1);
		// Hitting the base or Caput loses the level without changing Hp.
		Hit("DEAD");
		Assert.True(Shown("LOSE"));
		Assert.Equal(3, Pref("Hp"));
		Level(1);
		Hit("Caput");
		Assert.True(Shown("LOSE"));
		Assert.False(Shown("ALL") || Shown("Heart1"));
	}

	[Fact]
	public void KillsCompleteTheLevelAtTheNextHit()
	{
		Level(3);
		// Four kills set after loading do not complete the level on their own; completion waits
		// for the next collision.
		Prefs(("DeadZombie", 4));
		Do("run 0.1");
		Assert.False(Shown("LVLComplete"));
		Hit("ElementsDestract");
		Assert.True(Shown("LVLComplete"));
		Assert.False(Shown("ALL") || Shown("Car"));
		// Winning slows time to 0.01 instead of stopping it.
		Assert.Equal(0.01f, Time.timeScale);
		Assert.Equal("star3", Sprite("Stars"));
		Assert.Equal(3, Pref("SV3"));
		Assert.Equal(3, Pref("LVLValue"));
		Assert.Equal(3, Pref("values"));
		Assert.Equal(12, Pref("BrainValue"));
	}

	[Fact]
	public void LastPedestrianCompletesAndCostsAStarOutOfView()
	{
		Level(1);
		Hit("LastHuman");
		Assert.True(Shown("LVLComplete"));
		Assert.Equal(3, Pref("SV1"));
		Level(2);
		// Placed just short of z 20, the last pedestrian walks out during the next runs. That
		// completes the level with star2 instead of star3.
		Get("LastHuman").transform.position = new Vector3(0, 0, 19.9f);
		Do("run 0.2", "run 0.02");
		Assert.True(Shown("LVLComplete"));
		Assert.Equal("star2", Sprite("Stars"));
		Assert.Equal(2, Pref("SV2"));
		Assert.Equal(12, Pref("BrainValue"));
	}

	[Fact]
	public void BestStarsAreKept()
	{
		// A saved result of 3 stars for level 4 and a level value of 9 must survive a weaker
		// finish.
		Prefs(("SV4", 3), ("SV5", 1), ("StarV2", 1), ("LVLValue", 9), ("values", 9));
		Level(4);
		Prefs(("Hp", 1));
		Hit("LastHuman");
		Assert.Equal("star1", Sprite("Stars"));
		Assert.Equal(3, Pref("SV4"));
		Assert.Equal(9, Pref("LVLValue"));
		Level(5);
		Prefs(("Hp", 2));
		Hit("LastHuman");
		Assert.Equal(2, Pref("SV5"));
		// Scene 22 stores its stars under StarV2 and raises both values and LVLValue to 22.
		Level(22);
		Prefs(("Hp", 2));
		Hit("LastHuman");
		Assert.Equal(2, Pref("StarV2"));
		Assert.Equal(22, Pref("values"));
		Assert.Equal(22, Pref("LVLValue"));
	}

	[Fact]
	public void NextRestartAndList()
	{
		// NEXT does not always go to the following index: 15 leads to 20.
		foreach (var (from, to) in new[] { (14, 15), (15, 20), (20, 21) }) {
			Level(from);
			Hit("LastHuman");
			Do("call LVLCompletes.NEXT");
			Assert.Equal(to, Scene);
		}
		Do("call Shop.Continue");
		Hit("LastHuman");
		Do("call LVLCompletes.RES");
		Assert.Equal(21, Scene);
		Assert.True(Shown("Me"));
		Do("call LVLCompletes.LIST");
		Assert.Equal(0, Scene);
		Assert.True(Shown("LVLs"));
	}
}
