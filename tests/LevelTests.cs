/*
 * Plays each level with the host's typed wait, click and drag commands, then checks objects found
 * by name, GameManager counters, Application.loadedLevel and the host's printed lines such as
 * "sound:", "ad:" and "level:". Game.Load gives each fact fresh captured output, no Puppy1 or
 * Puppy2, and a stored ad choice of zero. The facts for levels 5 and 6 start with Game.DressPuppy,
 * which dresses the puppy on level 4 and carries it on to level 5.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job: each level played through as the README's session plays it.
/// </summary>
public class LevelTests
{
	[Fact]
	public void MenuPlayLoadsTheMixAndKeepsTheMusic()
	{
		Game.Load(0);
		Game.Do("wait 0.5", "click Play_Button");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Game.Find("Bg_Sound"));
		Assert.NotNull(Game.Find("Flour"));
		Game.Load(0);
		Game.Do("wait 0.5");
		GameObject music = Game.Find("Bg_Sound");
		// Find returns only objects that are active in the hierarchy, so the hidden music is not
		// found; it is turned back on so the engine state shared with later facts is not left with
		// it hidden.
		music.SetActive(false);
		Assert.Null(Game.Find("Bg_Sound"));
		music.SetActive(true);
	}

	[Fact]
	public void MixFiveIngredientsBringTheMixerAndMixingBringsNext()
	{
		Game.Load(1);
		// After four ingredients and three seconds the Mixer still has no Drag; it gains one only
		// once the fifth ingredient makes ing_count 5.
		Game.Do("wait 0.5", "drag Flour -1 0", "drag Water_Bottle -1 0", "drag Wheat -1 0", "drag Milk -1 0", "wait 3");
		Assert.Null(Game.Find("Mixer").GetComponent<Drag>());
		Game.Do("drag Egg -1 0", "wait 3");
		Assert.Equal(5, GameManager.Instance.ing_count);
		Assert.NotNull(Game.Find("Mixer").GetComponent<Drag>());
		Assert.NotNull(Game.Find("Mixer").GetComponent<ScaleBtnEffect>());
		Game.Do("drag Mixer -1 0", "wait 4");
		Assert.Contains("sound: Winning_Sound", Game.Output);
		Assert.True(Game.Find("Next_Button").GetComponent<ButtonEffect>().enabled);
		Game.Do("click Next_Button");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void RollTwiceThenStampFourCutOutsAndGoOn()
	{
		Game.Load(2);
		// The first roll leaves roller_count at 1 and Shape3 still off to the left; the second
		// roll brings it into place.
		Game.Do("wait 0.5", "drag Roller 0 0", "wait 10");
		Assert.Equal(1, GameManager.Instance.roller_count);
		Assert.True(Game.Find("Shape3").transform.position.x < -5f);
		Game.Do("drag Roller 0 0", "wait 13");
		// The last argument is the number of decimal places compared, so any x that rounds to 0.81
		// passes.
		Assert.Equal(0.81f, Game.Find("Shape3").transform.position.x, 2);
		Assert.Equal(3.84f, Game.Find("Shape3").transform.position.y, 2);
		// Clicking Shape4 picks the cat cutter; each drag stamps one cut-out under Prefab_Holder,
		// named with the "(Clone)" suffix that a root copy gets.
		Game.Do("click Shape4", "wait 2");
		for (int i = 0; i < 4; i++)
			Game.Do("drag Shape4 0 0", "wait 3");
		Transform holder = Game.Find("Prefab_Holder").transform;
		Assert.Equal(4, holder.childCount);
		for (int i = 0; i < 4; i++)
			Assert.Equal("cat(Clone)", holder.GetChild(i).name);
		Assert.True(Game.Find("Next_Button").GetComponent<ButtonEffect>().enabled);
		Game.Do("click Next_Button");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void BakeTurnsTheCookiesToBiscuitsAndOpensTheOvenAtTenSeconds()
	{
		Game.Load(3);
		// The shape is set before the first wait; 3 is the round cutter, whose tray pieces bake
		// into biscuit-2.
		GameManager.Instance.shape_selection = 3;
		Game.Do("wait 0.5");
		Transform tray = Game.Find("Tray").transform;
		Assert.Equal(4, tray.childCount);
		Game.Do("click Oven_Button", "wait 2.8");
		Assert.Equal("round", Game.Sprite(tray.GetChild(3)));
		Game.Do("wait 0.4");
		Assert.Equal("biscuit-2", Game.Sprite(tray.GetChild(3)));
		Assert.Equal("button-on", Game.Sprite(Game.Find("Oven_Button").transform));
		Assert.DoesNotContain("Timer_End", Game.Output);
		// Timer_End is absent 3.2 seconds after the oven starts and present at 11.2 seconds, which
		// brackets the ten seconds in the fact's name.
		Game.Do("wait 8");
		Assert.Equal("button-off", Game.Sprite(Game.Find("Oven_Button").transform));
		Assert.Contains("sound: Timer_End", Game.Output);
		Assert.Equal(1f, Game.Find("Next_Button").transform.localScale.x, 2);
		Game.Do("click Next_Button");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Contains("ad: Unity Ads video", Game.Output);
	}

	[Fact]
	public void DressANecklaceAndAHatThenTakeThePuppyOn()
	{
		Game.Load(4);
		Game.Do("wait 1", "click Neclace_Button", "wait 1.5", "click Necklace_Item2", "click Hat_Button", "wait 1.5", "click Hat_Item7", "wait 1.5");
		Assert.Equal("necklace-2(Clone)", Game.Find("Necklace").transform.GetChild(0).name);
		Assert.Equal("hat-7(Clone)", Game.Find("Hats").transform.GetChild(0).name);
		Assert.Equal(1f, Game.Find("Hats").transform.GetChild(0).localScale.x, 2);
		Assert.True(Game.Find("Next_Button").GetComponent<ButtonEffect>().enabled);
		Game.Do("click Next_Button", "wait 0.5");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal("hat-7(Clone)", Game.Find("Hats").transform.GetChild(0).name);
		Assert.Contains("ad: Chartboost interstitial", Game.Output);
	}

	[Fact]
	public void PauseAlternatesTheAdNetworksAndResumeEnablesTheButtons()
	{
		// PlayerPrefs Value counts the pauses up from the zero that Game.Load stores, and the ad
		// network differs between the first and the second pause.
		Game.Load(4);
		Game.Do("wait 1", "click Paused_Menu", "wait 1");
		Assert.Contains("ad: Chartboost interstitial", Game.Output);
		Assert.Equal(1, PlayerPrefs.GetInt("Value", 0));
		Assert.False(Game.Find("Neclace_Button").GetComponent<tk2dButton>().enabled);
		Assert.Null(Game.Find("Main_Panel"));
		Game.Do("click P_Resume_X", "wait 1.5");
		Assert.True(Game.Find("Neclace_Button").GetComponent<tk2dButton>().enabled);
		Assert.True(Game.Find("Hat_Button").GetComponent<tk2dButton>().enabled);
		Assert.NotNull(Game.Find("Main_Panel"));
		Game.Do("click Paused_Menu", "wait 1");
		Assert.Contains("ad: Unity Ads video", Game.Output);
		Assert.Equal(2, PlayerPrefs.GetInt("Value", 0));
	}

	[Fact]
	public void DressAgainThreePicksBringNextToTheFeed()
	{
		Game.DressPuppy();
		Game.Do("wait 0.5", "click Glasses_Button", "wait 1.5", "click Glasses_Item3", "click Neclace_Button", "wait 1.5", "click Necklace_Item10", "click Hat_Button", "wait 1.5", "click Hat_Item11", "wait 1.5");
		Assert.Equal("hat-11(Clone)", Game.Find("Hats2").transform.GetChild(0).name);
		Assert.True(Game.Find("Next_Button").GetComponent<ButtonEffect>().enabled);
		Game.Do("click Next_Button");
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void FeedEatsACookieATapAndReEatReloads()
	{
		// Level 6 is loaded with EngineHost.Load rather than Game.Load, because Game.Load would
		// destroy the dressed Puppy1.
		Game.DressPuppy();
		// Shape 2 is the bone cutter, so no Foot_Cookie is found.
		GameManager.Instance.shape_selection = 2;
		EngineHost.Load(6);
		Game.Do("wait 1.5");
		Assert.Null(Game.Find("Foot_Cookie"));
		// Each tap moves Bone_Cookie i to about x = -0.998 and brings the next cookie up to full
		// scale.
		for (int i = 1; i <= 5; i++)
		{
			Game.Do("click Bone_Cookie", "wait 0.5");
			Assert.Equal(-0.998f, Game.Find("Bone_Cookie" + i).transform.position.x, 2);
			Assert.Equal(1f, Game.Find("Bone_Cookie" + (i + 1)).transform.localScale.x);
		}
		Assert.Equal(0f, Game.Find("Re_Eat_Button").transform.localScale.x);
		Game.Do("click Bone_Cookie", "wait 1");
		Assert.Equal(1f, Game.Find("Re_Eat_Button").transform.localScale.x, 2);
		Game.Do("click Re_Eat_Button", "wait 1");
		Assert.Equal(0, Game.Find("SceneNo6").GetComponent<Scene6>().a);
		// Splitting gives one more piece than there are matches, so 2 means level 6 was loaded
		// twice: once at the start and again by Re_Eat_Button.
		Assert.Equal(2, Game.Output.Split("level: 6").Length - 1);
	}

	[Fact]
	public void HomeDropsThePuppyReplayRestartsAndRateOpensTheStore()
	{
		Game.DressPuppy();
		EngineHost.Load(6);
		// The store link is printed between 0.3 and 0.6 seconds after the Rate click, not at once.
		Game.Do("wait 1.5", "click RateUs_Button", "wait 0.3");
		Assert.DoesNotContain("url: ", Game.Output);
		Game.Do("wait 0.3");
		Assert.Contains("url: https://play.google.com/store/apps/details?id=", Game.Output);
		Game.Do("click Home_Button");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Null(Game.Find("Puppy1"));
		EngineHost.Load(6);
		Game.Do("click Replay_Button");
		Assert.Equal(1, Application.loadedLevel);
	}
}
