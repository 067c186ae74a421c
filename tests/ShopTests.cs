/*
 * Opens level 1's shop panel and checks the one-time brain gift, power-up purchases, the more-meat
 * panel and Continue.
 */
using Xunit;

public class ShopTests : Play
{
	[Fact]
	public void GiftOfTenBrainsIsGivenOnce()
	{
		Do("call MenuSCR.lvl1f");
		Assert.Equal("10", Label("BrainT"));
		// After the gift, a later visit shows the stored 3 instead of giving 10 again.
		Prefs(("BrainValue", 3));
		Menu();
		Do("call MenuSCR.lvl1f");
		Assert.Equal(3, Pref("BrainValue"));
		Assert.Equal("3", Label("BrainT"));
	}

	[Fact]
	public void SpeedCostsTenForFourCharges()
	{
		Prefs(("FirstBrains", 1), ("BrainValue", 25));
		Do("call MenuSCR.lvl1f", "call Shop.SpeedBuy");
		// SpeedBuy takes 10 brains and leaves 4 charges; with 9 brains nothing changes.
		Assert.Equal(15, Pref("BrainValue"));
		Assert.Equal(4, Pref("speedbuff"));
		Assert.Equal("4", Label("SpeedT"));
		Prefs(("BrainValue", 9));
		Do("call Shop.SpeedBuy");
		Assert.Equal(9, Pref("BrainValue"));
		Assert.Equal(4, Pref("speedbuff"));
	}

	[Fact]
	public void SlowCostsFifteenForFourCharges()
	{
		Prefs(("FirstBrains", 1), ("BrainValue", 15));
		Do("call MenuSCR.lvl1f", "call Shop.SlowBuy");
		// SlowBuy needs 15 brains: 15 drops to 0, while 14 buys nothing.
		Assert.Equal(0, Pref("BrainValue"));
		Assert.Equal("4", Label("SlowT"));
		Prefs(("BrainValue", 14));
		Do("call Shop.SlowBuy");
		Assert.Equal(14, Pref("BrainValue"));
		Assert.Equal(4, Pref("slowbuff"));
	}

	[Fact]
	public void MoreMeatPanelAndTapOnInstruction()
	{
		Do("call MenuSCR.lvl1f", "call Shop.PlusMeat");
		Assert.True(Shown("BuyMore"));
		Assert.False(Shown("other"));
		Do("escape");
		Assert.False(Shown("BuyMore"));
		Assert.True(Shown("other"));
		Assert.True(Shown("instruction"));
		// A tap anywhere hides the instruction.
		Do("click 10 10");
		Assert.False(Shown("instruction"));
	}

	[Fact]
	public void ContinueStartsTheLevel()
	{
		Do("call MenuSCR.lvl1f");
		Assert.False(Shown("Car") || Shown("ALL") || Shown("Respawn"));
		Do("call Shop.Continue");
		// Continue shows the car and play objects and hides the shop panel Me.
		Assert.True(Shown("Car") && Shown("ALL") && Shown("Respawn"));
		Assert.False(Shown("Me"));
	}
}
