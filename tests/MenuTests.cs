/*
 * Loads the menu with chosen prefs and checks which level buttons are enabled, which star sprites
 * they show, which panels open, and which scene each menu call loads.
 */
using System.Diagnostics;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void NewInstallOpensOnlyTheFirstLevel()
	{
		Assert.Equal(1, Pref("LVLValue"));
		Assert.True(On("LVL1"));
		Assert.False(On("LVL2"));
		Assert.Equal("empty1", Sprite("LVLO1"));
	}

	[Fact]
	public void StarsPaintLevelsAndUnlockTheNext()
	{
		// Story levels up to LVLValue are enabled, here LVL11 but not LVL12. Each level's sprite
		// follows its SV star count.
		Menu(("LVLValue", 11), ("SV1", 1), ("SV2", 2), ("SV3", 3), ("SV10", 2), ("SV11", 0));
		Assert.Equal("gwiazdka1", Sprite("LVLO1"));
		Assert.Equal("gwiazdka2", Sprite("LVLO2"));
		Assert.Equal("gwiazdka3", Sprite("LVLO3"));
		Assert.Equal("empty3", Sprite("LVLO4"));
		Assert.True(On("LVL4"));
		Assert.Equal("empty10", Sprite("LVL11"));
		Assert.True(On("LVL11"));
		Assert.False(On("LVL12"));
	}

	[Fact]
	public void SecondActSlotsFollowValuesAndStars()
	{
		// A values setting of 21 opens second-act slot 2 but not slot 3. Slots 0 and 1 show their
		// StarV stars.
		Menu(("LVLValue", 15), ("SV15", 1), ("values", 21), ("StarV0", 1), ("StarV1", 3), ("StarV2", 2));
		Assert.Equal("gwiazdka1", Sprite("LVLsOb0"));
		Assert.Equal("gwiazdka3", Sprite("LVLsOb1"));
		Assert.Equal("Stars1", Sprite("LVLsOb2"));
		Assert.True(On("LVLsBu2"));
		Assert.False(On("LVLsBu3"));
	}

	[Fact]
	public void ListFlagReopensTheLevelPanelOnce()
	{
		// The List flag is cleared once the panel opens, so the next menu load stays closed.
		Menu(("List", 1));
		Assert.True(Shown("LVLs"));
		Assert.Equal(0, Pref("List"));
		Menu();
		Assert.False(Shown("LVLs"));
	}

	[Fact]
	public void FirstLevelOpens()
	{
		Do("call MenuSCR.lvl1f");
		Assert.Equal(1, Scene);
		Assert.True(Shown("Me"));
	}

	[Fact]
	public void StoryLevelsAreGatedByLVLValue()
	{
		// lvl5f needs LVLValue of at least 4; below that the scene stays 0.
		Menu(("LVLValue", 3));
		Do("call MenuSCR.lvl5f");
		Assert.Equal(0, Scene);
		Menu(("LVLValue", 4));
		Do("call MenuSCR.lvl5f");
		Assert.Equal(5, Scene);
	}

	[Fact]
	public void SecondActLevelsAreGatedByValues()
	{
		// lvl3f2 needs values of at least 21, and then it loads scene 22.
		Prefs(("values", 20));
		Do("call MenuSCR.lvl3f2");
		Assert.Equal(0, Scene);
		Prefs(("values", 21));
		Do("call MenuSCR.lvl3f2");
		Assert.Equal(22, Scene);
	}

	[Fact]
	public void PlayOpensTheTutorialUntilItIsDone()
	{
		// Without TUT, play loads the tutorial scene 19; with TUT it opens the Choose panel.
		Do("call MenuSCR.play");
		Assert.Equal(19, Scene);
		Menu(("TUT", 1));
		Do("call MenuSCR.play");
		Assert.Equal(0, Scene);
		Assert.True(Shown("Choose"));
	}

	[Fact]
	public void ModesLoadTheirScenes()
	{
		Do("call MenuSCR.garage");
		Assert.Equal(16, Scene);
		// Menu() restarts between calls because each call leaves scene 0.
		Menu();
		Do("call MenuSCR.ChalangeMode");
		Assert.Equal(17, Scene);
		Menu();
		Do("call MenuSCR.Multi");
		Assert.Equal(18, Scene);
	}

	[Fact]
	public void PanelsOpenAndEscapeClosesThem()
	{
		Prefs(("TUT", 1));
		Do("call MenuSCR.StoreMode", "call MenuSCR.Strike", "call MenuSCR.Credits", "call MenuSCR.play");
		Assert.True(Shown("LVLs") && Shown("LVLs2") && Shown("POOP"));
		Do("call MenuSCR.Strikeback");
		Assert.False(Shown("LVLs2"));
		Do("call MenuSCR.Strike", "escape");
		// Escape closes the level, second-act and Choose panels but leaves POOP open.
		Assert.False(Shown("LVLs") || Shown("LVLs2") || Shown("Choose"));
		Assert.True(Shown("POOP"));
	}

	[Fact]
	public void ExitOpensTheStoreAndEndsTheProcess()
	{
		// Runs the Player assembly in a child dotnet process fed through standard input, since the
		// call is expected to end the process. Closing input lets the process finish, and
		// WaitForExit allows it 30 seconds.
		var start = new ProcessStartInfo("dotnet", typeof(Player).Assembly.Location);
		start.RedirectStandardInput = start.RedirectStandardOutput = true;
		var process = Process.Start(start);
		process.StandardInput.WriteLine("call MenuSCR.EXITT");
		process.StandardInput.WriteLine("show");
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		Assert.True(process.WaitForExit(30000));
		Assert.Contains("open market://details?id=YOUR_APP_ID", output);
		Assert.DoesNotContain("scene 0", output);
	}
}
