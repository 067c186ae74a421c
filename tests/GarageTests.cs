/*
 * Works the garage scene by clicking screen points and checks which vehicles are owned, selected,
 * priced and bought with brains, and which paint colour is stored.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Play
{
	/// <summary>
	/// Screen points "x y" for vehicles 1 to 8. Index 0 is empty, so a vehicle number indexes the
	/// array directly.
	/// </summary>
	static readonly string[] Pixels = { "", "112 336", "304 336", "496 336", "688 336", "112 192", "304 192", "496 192", "688 192" };

	static void Click(int vehicle)
	{
		Do("click " + Pixels[vehicle]);
	}

	static void Buy()
	{
		// Screen point of the buy button.
		Do("click 400 72");
	}

	[Fact]
	public void OwnedVehicleIsSelectedAndDrivesTheNextLevel()
	{
		Prefs(("blotnik1", 1), ("blotnik3", 1));
		Do("call MenuSCR.garage");
		Click(3);
		Assert.Equal(3, Pref("Blotnik"));
		Assert.True(Shown("owned") && Shown("oblotnik3"));
		Assert.False(Shown("BUY") || Shown("price3") || Shown("oblotnik1"));
		// Clicking an unowned vehicle leaves the selection at 3.
		Click(4);
		Assert.Equal(3, Pref("Blotnik"));
		Do("escape", "call MenuSCR.lvl1f", "call Shop.Continue");
		Assert.True(Shown("oblotnik3"));
		Assert.False(Shown("oblotnik1"));
	}

	[Fact]
	public void UnownedVehicleShowsItsPriceAndBuysWhenAffordable()
	{
		Prefs(("FirstBrains", 1), ("BrainValue", 24));
		Do("call MenuSCR.garage");
		Click(4);
		Assert.True(Shown("price4") && Shown("BUY") && Shown("oblotnik4"));
		Assert.False(Shown("owned") || Shown("price1"));
		Buy();
		// Vehicle 4 costs 25. With 24 brains the purchase does nothing; with 25 it empties
		// BrainValue and selects the vehicle.
		Assert.Equal(0, Pref("blotnik4"));
		Assert.Equal(24, Pref("BrainValue"));
		Prefs(("BrainValue", 25));
		Buy();
		Assert.Equal(1, Pref("blotnik4"));
		Assert.Equal(0, Pref("BrainValue"));
		Assert.Equal(4, Pref("Blotnik"));
		Assert.True(Shown("owned"));
	}

	[Fact]
	public void FirstVehicleNeedsFiveBrainsAndTheGiftComesOnce()
	{
		Do("call MenuSCR.garage");
		// The first garage visit shows the 10-brain gift. Vehicle 1 costs 5, so paying from 10
		// leaves 5, and the second visit gives no gift.
		Assert.Equal("10", Label("BrainT"));
		Prefs(("BrainValue", 3));
		Click(1);
		Buy();
		Assert.Equal(0, Pref("blotnik1"));
		Assert.Equal(3, Pref("BrainValue"));
		Prefs(("BrainValue", 10));
		Buy();
		Assert.Equal(1, Pref("blotnik1"));
		Do("escape", "call MenuSCR.garage");
		Assert.Equal("5", Label("BrainT"));
	}

	[Fact]
	public void PaintsSetTheirColourAndCode()
	{
		Do("call MenuSCR.garage");
		var paints = new[] { ("black", Color.black), ("Gray", Color.gray), ("green", Color.green), ("blue", Color.blue), ("red", Color.red) };
		for (int i = 0; i < paints.Length; i++) {
			Do("call CarInGarage." + paints[i].Item1);
			// ColorValue is the 1-based position of the paint in this list.
			Assert.Equal(paints[i].Item2, Get("car").GetComponent<Renderer>().material.colors["_Color"]);
			Assert.Equal(i + 1, Pref("ColorValue"));
		}
	}
}
