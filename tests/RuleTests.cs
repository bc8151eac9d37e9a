/*
 * Pins down single rules the levels rest on, one fact or table row each, by loading a level,
 * typing commands and checking positions, components, counters and printed lines. A click the host
 * cannot land prints "nothing to press at" followed by the name.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths the levels rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void ItemsReleasedOutsideTheirDropAreaSnapBackPulseAndCountNothing()
	{
		Game.Load(1);
		// Released at (3, -2), outside its area, Flour returns to (1.6, 2.3) and keeps its Drag
		// and ScaleBtnEffect, with ing_count still 0.
		Game.Do("wait 0.5", "drag Flour 3 -2", "wait 3");
		GameObject flour = Game.Find("Flour");
		Assert.Equal(1.6f, flour.transform.position.x, 2);
		Assert.Equal(2.3f, flour.transform.position.y, 2);
		Assert.NotNull(flour.GetComponent<ScaleBtnEffect>());
		Assert.NotNull(flour.GetComponent<Drag>());
		Assert.Equal(0, GameManager.Instance.ing_count);

		// The second Game.Load checks the same rule for the Roller, which goes back to y 3.78 and
		// keeps pulsing.
		Game.Load(2);
		Game.Do("wait 0.5", "drag Roller 4 3", "wait 2");
		GameObject roller = Game.Find("Roller");
		Assert.Equal(3.78f, roller.transform.position.y, 2);
		Assert.NotNull(roller.GetComponent<ScaleBtnEffect>());
		Assert.Equal(1f, Game.Find("Mixer").transform.localScale.y);
		Assert.NotNull(Game.Find("Hand_Indication"));
	}

	[Fact]
	public void TrayButtonsCannotBePressedInTheFirstHalfSecond()
	{
		Game.Load(4);
		// At 0.3 seconds both buttons report nothing to press and Panel2 stays closed; 0.3 seconds
		// later the necklace tray opens.
		Game.Do("wait 0.3", "click Neclace_Button", "click Hat_Button");
		Assert.Contains("nothing to press at Neclace_Button", Game.Output);
		Assert.Contains("nothing to press at Hat_Button", Game.Output);
		Assert.Null(Game.Find("Panel2"));
		Game.Do("wait 0.3", "click Neclace_Button");
		Assert.NotNull(Game.Find("Panel2"));
	}

	[Fact]
	public void ASecondPickFromTheSameTrayReplacesTheFirstAndStillCounts()
	{
		Game.Load(4);
		Game.Do("wait 1", "click Neclace_Button", "wait 1.5", "click Necklace_Item1", "click Necklace_Item4", "wait 1.5");
		Transform necklace = Game.Find("Necklace").transform;
		Assert.Equal(1, necklace.childCount);
		Assert.Equal("necklace-4(Clone)", necklace.GetChild(0).name);
		// Both picks count, so ing_count is 2 even though only the second necklace remains.
		Assert.Equal(2, GameManager.Instance.ing_count);
		Assert.Contains("sound: Winning_Sound", Game.Output);
	}

	[Fact]
	public void TwoPicksInTheSecondDressingBringNoNextButton()
	{
		Game.DressPuppy();
		Game.Do("wait 0.5", "click Glasses_Button", "wait 1.5", "click Glasses_Item1", "click Hat_Button", "wait 1.5", "click Hat_Item2", "wait 2");
		// Two picks are not enough here: Next stays at scale 0, cannot be pressed, and the game
		// stays on level 5.
		Assert.Equal(0f, Game.Find("Next_Button").transform.localScale.x);
		Game.Do("click Next_Button");
		Assert.Contains("nothing to press at Next_Button", Game.Output);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ResumeDoesNothingBeforeAPause()
	{
		Game.Load(4);
		Game.Do("wait 1", "click P_Resume_X", "wait 1.5");
		Assert.DoesNotContain("Resume Fun Activate", Game.Output);
		Assert.True(Game.Find("Paused_Menu").GetComponent<tk2dButton>().enabled);
	}

	[Theory]
	[InlineData("Shape1", "foot", "biscuit-3")]
	[InlineData("Shape2", "bone", "biscuit-1")]
	[InlineData("Shape3", "round", "biscuit-2")]
	[InlineData("Shape4", "cat", "biscuit-4")]
	public void EachCutterGivesItsOwnCutOutAndBiscuit(string cutter, string shape, string biscuit)
	{
		// The cutter picked on level 2 decides the tray sprite after Game.Load(3), so the choice
		// outlives that load.
		Game.Load(2);
		Game.Do("wait 0.5", "click " + cutter, "wait 2", "drag " + cutter + " 0 0", "wait 2");
		Assert.Equal(shape + "(Clone)", Game.Find("Prefab_Holder").transform.GetChild(0).name);
		Game.Load(3);
		Game.Do("wait 0.5", "click Oven_Button", "wait 3.2");
		Transform tray = Game.Find("Tray").transform;
		Assert.Equal(shape + "(Clone)", tray.GetChild(0).name);
		Assert.Equal(biscuit, Game.Sprite(tray.GetChild(0)));
	}

	[Fact]
	public void TappingThePuppyShakesItAndItComesBack()
	{
		Game.Load(4);
		Game.Do("wait 1.5", "click Cat_Button", "wait 0.3");
		Vector3 shaken = Game.Find("Puppy1").transform.position;
		Assert.Contains("sound: Cat_Sound", Game.Output);
		Assert.NotEqual(-0.5861111f, shaken.x);
		Game.Do("wait 1");
		// A second later the puppy is back where it was, to three decimal places.
		Assert.Equal(-0.5861111f, Game.Find("Puppy1").transform.position.x, 3);
		Assert.Equal(-1.459075f, Game.Find("Puppy1").transform.position.y, 3);
	}
}
